/*
 * Loads one directory profile by UserId with a GET that carries both keys; set UserId before Run,
 * because it is read only when SendRequest builds the Url.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class DirectoryProfileService : BaseGetService<UserProfile>, IDirectoryProfileService
	{
        public string UserId { get; set; }

        public override async Task<HttpResponseMessage> SendRequest()
        {
            Url = ICity_Root_Url + "users/" + UserId
                + "?prk=" + UserPrivateKey
                + "&pk=" + UserPublicKey;

            return await base.SendRequest();
        }


        public override string MessageType => DirectoryProfileServiceMessageType;

    }
}
