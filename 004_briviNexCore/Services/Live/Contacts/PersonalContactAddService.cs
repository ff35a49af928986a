/*
 * Adds a contact to the signed-in user's list. It POSTs a one-field form to a user-scoped contacts
 * URL built from AppSettings.UserLoginId and the inherited key pair, then leaves the send to the
 * base POST logic.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Services.Interfaces.Contacts;

namespace briviNex.Core.Services.Live.Contacts
{
    public class PersonalContactAddService : BasePostService<string>, IPersonalContactAddService
    {
        public string ContactId { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.example/api/users/{AppSettings.UserLoginId}/contacts?prk={UserPrivateKey}&pk={UserPublicKey}";

            // ContactId must be set before SendRequest because it is lowercased here, so "ABC" is
            // sent as "abc".
            PostContent = new FormUrlEncodedContent(new []
            {
                new System.Collections.Generic.KeyValuePair<string, string>("loginId", ContactId.ToLower()),
            });
            return base.SendRequest();
        }

        public override string MessageType => PersonalContactAddServiceMessageType;
    }
}
