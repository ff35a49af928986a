/*
 * Uses the same body choice as the POST base but sends a PUT; subclasses set Url and then call
 * this.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace briviNex.Core.Services.Live
{
    public abstract class BasePutService<T> : BaseService<T>
    {
        public FormUrlEncodedContent PostContent { get; set; }
        public HttpContent PostText { get; set; }

        public override async Task<HttpResponseMessage> SendRequest()
        {
            using (var client = new HttpClient(HttpHandler))
            {
                // A non-null PostText always takes priority; otherwise PostContent, which may also
                // be null, becomes the body.
                if (PostText != null)
                {
                    return await client.PutAsync(Url, PostText);
                }
                else
                {
                    return await client.PutAsync(Url, PostContent);
                }
            }
        }
    }
}
