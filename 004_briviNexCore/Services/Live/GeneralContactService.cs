/*
 * Fetches the general contact list as a List of Contact through the shared GET base. SendRequest
 * points Url at the fixed general contacts endpoint, which has no user keys, and then hands off to
 * the base request.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class GeneralContactService : BaseGetService<List<Contact>>, IGeneralContactService
    {

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = "https://ws.university.example/corporate/rest/1.0/api/contacts/general";
            return base.SendRequest();
        }

        public override string MessageType => GeneralContactServiceMessageType;
    }
}
