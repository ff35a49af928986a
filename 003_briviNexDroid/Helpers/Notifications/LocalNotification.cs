/*
 * Plain data holder for a scheduled notification, serialized to XML and stored in the alarm
 * intent's extras.
 */
using System;

namespace briviNex.Droid.Helpers.Notifications
{
    public class LocalNotification
    {
        public string Title { get; set; }

        public string Body { get; set; }

        public int Id { get; set; }

        public int IconId { get; set; }

        public DateTime NotifyTime { get; set; }
    }
}
