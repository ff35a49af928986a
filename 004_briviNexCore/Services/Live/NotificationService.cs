/*
 * Fetches one NotificationNotice, chosen by EntityReference, through the GET base. Unlike most of
 * its sibling services, this Url carries neither the user login id nor the prk and pk key values.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class NotificationService : BaseGetService<NotificationNotice>, INotificationService
    {
        public string EntityReference { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            // Uri.EscapeUriString throws ArgumentNullException when EntityReference is null, so
            // the reference must be assigned before SendRequest is called.
            Url = $"https://portal.university.example/api/notification/notice/{Uri.EscapeUriString(EntityReference)}";
            return base.SendRequest();
        }

        public override string MessageType => NotificationServiceMessageType;
    }
}
