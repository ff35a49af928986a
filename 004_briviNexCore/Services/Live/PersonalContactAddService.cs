/*
 * Adds ContactId to the current user's personal contacts with a PUT to
 * users/{login}/contacts/{id}, keys in the query; no body is set here, and ContactId must be set
 * before Run.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces.Contacts;

namespace briviNex.Core.Services.Live
{
    public class PersonalContactAddService : BasePutService<string>, IPersonalContactAddService
    {
        public string ContactId { get; set; }

        public override async Task<HttpResponseMessage> SendRequest()
        {
            Url = ICity_Root_Url + "users/" + AppSettings.UserLoginId + "/contacts/" + ContactId
                + "?prk=" + UserPrivateKey
                + "&pk=" + UserPublicKey;

            return await base.SendRequest();
        }


        public override string MessageType => PersonalContactAddServiceMessageType;

    }
}
