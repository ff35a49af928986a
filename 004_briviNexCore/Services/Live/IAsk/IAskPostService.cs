/*
 * Creates an iAsk enquiry by POSTing Enquiry's Title and Comment as a URL-encoded form to the
 * user's iAsk path. That is the same path the list service reads.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.IAsk;

namespace briviNex.Core.Services.Live.IAsk
{
    public class IAskPostService : BasePostService<IAskEnquiry>, IIAskPostService
    {
        public IAskEnquiry Enquiry { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.example/api/users/{AppSettings.UserLoginId}/iAsk?prk={UserPrivateKey}&pk={UserPublicKey}";

            // Only Title and Comment leave the Enquiry object. Enquiry must be set before the
            // call, or reading these fields throws.
            PostContent = new FormUrlEncodedContent(new []
            {
                new System.Collections.Generic.KeyValuePair<string, string>("Title", Enquiry.Title),
                new System.Collections.Generic.KeyValuePair<string, string>("Comment", Enquiry.Comment),
            });
            
            return base.SendRequest();
        }

        public override string MessageType => IAskPostServiceMessageType;
    }
}
