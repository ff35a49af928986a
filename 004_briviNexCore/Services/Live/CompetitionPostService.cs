/*
 * Posts a competition entry for the current user with both keys in the query string; no body is
 * set here, so PostContent and PostText stay as the caller left them.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    class CompetitionPostService : BasePostService<string>, ICompetitionPostService
    {
        public async Task<HttpResponseMessage> EnterCompetition()
        {
            Url = ICity_Root_Url + "Competition/AddEntry" + 
                "?prk=" + UserPrivateKey +
                "&pk=" + UserPublicKey;

            return await base.SendRequest();
        }
        
        public override string MessageType => CompetitionPostServiceMessageType;

    }
}
