/*
 * Deletes one notice for the current user through the DELETE base, which has string as its result
 * type. NoticeId must be set before SendRequest, because it becomes the last path segment after
 * the user's noticeboard path.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class NoticeboardRemoveService : BaseDeleteService<string>, INoticeboardRemoveService
    {
        public string NoticeId { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/noticeboard/{NoticeId}?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => NoticeboardRemoveServiceMessageType;
    }
}
