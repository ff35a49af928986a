/*
 * Posts the Username and Password that were set beforehand to the login endpoint through the POST
 * base, and expects a LoginEntity back. Both properties have private getters, so callers can only
 * write them.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class LoginService : BasePostService<LoginEntity>, ILoginService
    {
        public string Username { private get; set; }
		public string Password { private get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = "https://portal.university.example/api/login";
            // Each credential is trimmed of surrounding whitespace, and the ?. passes a null
            // credential through instead of throwing. A fixed Description field is added to the
            // form-url-encoded body.
            PostContent = new FormUrlEncodedContent(new[] {
                new KeyValuePair<string, string> ("Username", Username?.Trim()),
                new KeyValuePair<string, string> ("Password", Password?.Trim()),
                new KeyValuePair<string, string> ("Description", "briviNex")
            });

            return base.SendRequest();
        }

        public override string MessageType => LoginServiceMessageType;
    }
}
