/*
 * Fetches one iAsk enquiry, chosen by EnquiryId, through a GET to a user-scoped path. The result
 * is a single object rather than a list.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.IAsk;

namespace briviNex.Core.Services.Live.IAsk
{
    public class IAskEnquiryGetService : BaseGetService<IAskEnquiry>, IIAskEnquiryGetService
    {
        public string EnquiryId { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            // EnquiryId goes into the path as set; a null value interpolates as an empty segment.
            Url = $"https://portal.example/api/users/{AppSettings.UserLoginId}/iAsk/{EnquiryId}?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => IAskEnquiryGetServiceMessageType;
    }
}
