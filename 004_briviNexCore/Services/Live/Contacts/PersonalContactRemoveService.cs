/*
 * Removes one contact from the signed-in user's list by sending a DELETE through the base service
 * to a URL whose last path segment is ContactId.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Services.Interfaces.Contacts;

namespace briviNex.Core.Services.Live.Contacts
{
    public class PersonalContactRemoveService : BaseDeleteService<string>, IPersonalContactRemoveService
    {
        public string ContactId { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            // ContactId goes into the path as it was set, with no lowercasing.
            Url = $"https://portal.example/api/users/{AppSettings.UserLoginId}/contacts/{ContactId}?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => PersonalContactRemoveServiceMessageType;
    }
}
