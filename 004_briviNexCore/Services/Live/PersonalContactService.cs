/*
 * Lists the current user's personal contacts with a GET to users/{login}/contacts plus both keys,
 * and parses the JSON array into PersonalContact entries.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces.Contacts;

namespace briviNex.Core.Services.Live
{
    public class PersonalContactService : BaseGetService<List<PersonalContact>>, IPersonalContactService
	{
        public override async Task<HttpResponseMessage> SendRequest()
        {
            Url = ICity_Root_Url + "users/" + AppSettings.UserLoginId + "/contacts"
                + "?prk=" + UserPrivateKey
                + "&pk=" + UserPublicKey;

            return await base.SendRequest();
        }

		public override string MessageType => PersonalContactServiceMessageType;

    }
}
