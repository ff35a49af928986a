/*
 * Fetches the current user's links as a List of Link through the GET base. SendRequest builds Url
 * from AppSettings.UserLoginId and the prk and pk key values at call time, so a changed login is
 * picked up on the next request.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;
using System.Collections.Generic;
using briviNex.Core.Helpers;

namespace briviNex.Core.Services.Live
{
    public class LinksService : BaseGetService<List<Link>>, ILinksService
    {

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/links?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => LinkServiceMessageType;
    }
}
