/*
 * Fetches notifications for the current login with a GET and no key parameters; T is string, so
 * the body is kept as raw text rather than parsed.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class NoticiationService : BaseGetService<string>, INotificationService
	{
        public override async Task<HttpResponseMessage> SendRequest()
        {
            Url = ICity_Root_Url + "notifications/"+ AppSettings.UserLoginId;

           return await base.SendRequest();
        }

		public override string MessageType => NotificationServiceMessageType;

    }
}
