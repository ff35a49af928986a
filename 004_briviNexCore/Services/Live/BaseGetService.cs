/*
 * Sends a GET to Url for subclasses that assign Url before calling this; each call builds and
 * disposes its own client.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Exceptions;
using briviNex.Core.Helpers;
using Xamarin.Forms;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Models.Messages;
using briviNex.Core.Utils;
using Autofac;
using briviNex.Core.Interfaces;

namespace briviNex.Core.Services.Live
{
    public abstract class BaseGetService<T> : BaseService<T>
    {
        public override async Task<HttpResponseMessage> SendRequest()
        {
            using (var client = new HttpClient(HttpHandler))
            {
                // Fifteen seconds, unlike the DELETE, POST and PUT bases, which keep the
                // HttpClient default; a timeout throws, and Run catches that as an error.
                client.Timeout = new TimeSpan(0, 0, 15);

                return await client.GetAsync(Url);
            }
        }
    }
}
