/*
 * Loads the current user's Library record through the GET base. SendRequest puts
 * AppSettings.UserLoginId in the path and the key pair in the query, reading both fresh on each
 * call, and then delegates.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class LibraryService : BaseGetService<Library>, ILibraryService
    {

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/library?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => LibraryServiceMessageType;
    }
}
