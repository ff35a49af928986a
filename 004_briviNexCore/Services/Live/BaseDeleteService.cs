/*
 * Sends a DELETE to Url for subclasses that assign Url first; DeleteAsync buffers the body, so Run
 * can still read it after the client is disposed.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace briviNex.Core.Services.Live
{
    public abstract class BaseDeleteService<T> : BaseService<T>
    {
        public override async Task<HttpResponseMessage> SendRequest()
        {
            using (var client = new HttpClient(HttpHandler))
            {
                return await client.DeleteAsync(Url);
            }
        }
    }
}
