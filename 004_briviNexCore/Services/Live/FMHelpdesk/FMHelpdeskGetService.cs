/*
 * Retrieves the signed-in user's helpdesk enquiries as a list through a GET to a user-scoped path.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Services.Live.FMHelpdesk
{
    public class FMHelpdeskGetService : BaseGetService<List<FMHelpdeskEnquiry>>, IFMHelpdeskGetService
    {
        public override Task<HttpResponseMessage> SendRequest()
        {
            // The public key is read directly from AppSettings.UserPublicKey, and the private key
            // comes from the inherited UserPrivateKey.
            Url = $"https://portal.example/api/users/{AppSettings.UserLoginId}/rmestates?prk={UserPrivateKey}&pk={AppSettings.UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => FMHelpdeskGetServiceMessageType;
    }
}
