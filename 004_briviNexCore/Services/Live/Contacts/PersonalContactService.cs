/*
 * Fetches the signed-in user's contact summary through a GET. The base service is typed with List
 * of PersonalContact, the result type for this request.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces.Contacts;
using Newtonsoft.Json;

namespace briviNex.Core.Services.Live.Contacts
{
    public class PersonalContactService : BaseGetService<List<PersonalContact>>, IPersonalContactService
    {
        public override Task<HttpResponseMessage> SendRequest()
        {
            // Url is rebuilt on every call, so the request follows the current
            // AppSettings.UserLoginId.
            Url = $"https://portal.example/api/users/{AppSettings.UserLoginId}/contactsummary?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => PersonalContactServiceMessageType;
    }
}
