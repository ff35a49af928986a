/*
 * Fetches the current user's noticeboard as a List of Notice through the GET base. SendRequest
 * rebuilds Url on each call from AppSettings.UserLoginId and the key pair, so it always targets
 * whoever is logged in at that moment.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;
using System.Collections.Generic;
using Autofac;


namespace briviNex.Core.Services.Live
{
    public class NoticeboardService : BaseGetService<List<Notice>>, INoticeboardService
    {
        public override Task<HttpResponseMessage> SendRequest()
        {
           
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/noticeboard?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => NoticeboardServiceMessageType;
    }
}
