/*
 * Lists all of the signed-in user's iAsk enquiries through a GET. The single-enquiry service in
 * this document adds an id segment to this same path.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.IAsk;

namespace briviNex.Core.Services.Live.IAsk
{
    public class IAskGetService : BaseGetService<List<IAskEnquiry>>, IIAskGetService
    {
        public override Task<HttpResponseMessage> SendRequest()
        {
            // The URL is rebuilt on each call from the current login id and key pair.
            Url = $"https://portal.example/api/users/{AppSettings.UserLoginId}/iAsk?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => IAskGetServiceMessageType;
    }
}
