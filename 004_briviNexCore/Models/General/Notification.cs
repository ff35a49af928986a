using System;

namespace briviNex.Core.Models.General
{
    /// <summary>
    /// Local and push notification model
    /// </summary>
    public class Notification
    {
        /// <summary>
        /// Id of the notification (unique within a context)
        /// </summary>
        public int NotificationId { get; set; }

        /// <summary>
        /// Notification title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Notification body
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// When to trigger the notification
        /// </summary>
        public DateTime NotifyTime { get; set; }
    }
}
