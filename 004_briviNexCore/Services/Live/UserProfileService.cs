/*
 * Loads the current user's UserProfile through the GET base. SendRequest targets the user's own
 * resource path, built from AppSettings.UserLoginId, with the prk and pk key values in the query,
 * and then delegates.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class UserProfileService : BaseGetService<UserProfile>, IUserProfileService
    {
        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => UserProfileServiceMessageType;
    }
}
