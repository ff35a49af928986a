/*
 * Retrieves a single ITHelpSite object through the GET base. SendRequest sets Url with
 * UserPrivateKey and UserPublicKey as the prk and pk query values before the base request runs.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class ITHelpService : BaseGetService<ITHelpSite>, IITHelpService
    {

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/sites/it_help?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => ITHelpServiceMessageType;
    }
}
