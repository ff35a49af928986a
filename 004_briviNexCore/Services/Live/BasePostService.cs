/*
 * Sends a POST to Url with one of two bodies, chosen on each call, for subclasses that set Url and
 * a body before sending.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace briviNex.Core.Services.Live
{
    public abstract class BasePostService<T> : BaseService<T>
    {
        public FormUrlEncodedContent PostContent { get; set; }
        public HttpContent PostText { get; set; }

        public override async Task<HttpResponseMessage> SendRequest()
        {
            using (var client = new HttpClient(HttpHandler))
            {
                // PostText wins whenever it is non-null; PostContent is sent only when PostText is
                // null, and it may itself be null.
                if (PostText != null)
                {
                    return await client.PostAsync(Url, PostText);
                }
                else
                {
                    return await client.PostAsync(Url, PostContent);
                }
            }
        }
    }
}
