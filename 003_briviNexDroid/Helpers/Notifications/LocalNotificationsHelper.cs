/*
 * Shows local notifications either at once or at a scheduled time. Immediate ones are posted
 * directly through NotificationManagerCompat, with a tap action that relaunches the app's launcher
 * activity. Scheduled ones are serialized to XML, attached to a broadcast intent aimed at
 * ScheduledAlarmHandler, and handed to AlarmManager. CreateIntent gives each id its own action, so
 * Cancel can rebuild a matching PendingIntent and remove both the alarm and any posted
 * notification.
 */
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using briviNex.Core.Interfaces;
using System;
using System.IO;
using System.Xml.Serialization;

[assembly: Xamarin.Forms.Dependency(typeof(briviNex.Droid.Helpers.Notifications.LocalNotificationsHelper))]

namespace briviNex.Droid.Helpers.Notifications
{
    public class LocalNotificationsHelper : ILocalNotifications
    {
        /// <summary>
        /// Zero means unset, and both Show overloads then fall back to the app's icon resource.
        /// </summary>
        public static int NotificationIconId { get; set; }

        public void Show(string title, string body, int id = 0, string entityType = null, string entityId = null)
        {
            var builder = new NotificationCompat.Builder(global::Android.App.Application.Context);
            builder.SetContentTitle(title);
            builder.SetContentText(body);
            builder.SetAutoCancel(true);  // Dismiss from notif. area when clicked
            if (NotificationIconId != 0)
            {
                builder.SetSmallIcon(NotificationIconId);
            }
            else
            {
                builder.SetSmallIcon(Resource.Drawable.icon);
            }
            Intent resultIntent = GetLauncherActivity();
            // NewTask with ClearTask makes a tap start the launcher activity in a fresh task,
            // discarding the existing one.
            resultIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            global::Android.Support.V4.App.TaskStackBuilder stackBuilder = global::Android.Support.V4.App.TaskStackBuilder.Create(global::Android.App.Application.Context);
            stackBuilder.AddNextIntent(resultIntent);
            // Request code 0 with UpdateCurrent means all immediate notifications share one
            // PendingIntent. Its intent is always the same launcher intent.
            PendingIntent resultPendingIntent = stackBuilder.GetPendingIntent(0, (int)PendingIntentFlags.UpdateCurrent);

            builder.SetContentIntent(resultPendingIntent);
            NotificationManagerCompat notificationManager = NotificationManagerCompat.From(global::Android.App.Application.Context);
            // A repeated id replaces the notification already posted with that id. Callers using
            // the default 0 overwrite each other.
            notificationManager.Notify(id, builder.Build());
        }

        public static Intent GetLauncherActivity()
        {
            string packageName = global::Android.App.Application.Context.PackageName;
            return global::Android.App.Application.Context.PackageManager.GetLaunchIntentForPackage(packageName);
        }

        public void Show(string title, string body, int id, DateTime notifyTime, string entityType = null, string entityId = null)
        {
            var intent = CreateIntent(id);
            var localNotification = new LocalNotification
            {
                Title = title,
                Body = body,
                Id = id,
                NotifyTime = notifyTime
            };

            if (NotificationIconId != 0)
            {
                localNotification.IconId = NotificationIconId;
            }
            else
            {
                localNotification.IconId = Resource.Drawable.icon;
            }

            var serializedNotification = SerializeNotification(localNotification);
            intent.PutExtra("LocalNotification", serializedNotification);

            // The action differs per id, so each id gets its own PendingIntent despite the shared
            // request code 0. UpdateCurrent replaces the stored XML when the same id is scheduled
            // again.
            var pendingIntent = PendingIntent.GetBroadcast(global::Android.App.Application.Context, 0, intent, PendingIntentFlags.UpdateCurrent);
            var triggerTime = NotifyTimeInMilliseconds(localNotification.NotifyTime);
            var alarmManager = GetAlarmManager();
            // RtcWakeup takes wall-clock milliseconds since 1970 and can wake the device.
            alarmManager.Set(AlarmType.RtcWakeup, triggerTime, pendingIntent);
        }

        public void Cancel(int id)
        {
            // Rebuilds the same action as Show, so the PendingIntent matches the scheduled alarm.
            var intent = CreateIntent(id);
            var pendingIntent = PendingIntent.GetBroadcast(global::Android.App.Application.Context, 0, intent, PendingIntentFlags.UpdateCurrent);
            var alarmManager = GetAlarmManager();
            alarmManager.Cancel(pendingIntent);

            NotificationManagerCompat notificationManager = NotificationManagerCompat.From(global::Android.App.Application.Context);
            notificationManager.Cancel(id);
        }

        private Intent CreateIntent(int id)
        {
            return new Intent(global::Android.App.Application.Context, typeof(ScheduledAlarmHandler))
                .SetAction("LocalNotifierIntent" + id);
        }

        private AlarmManager GetAlarmManager()
        {
            return global::Android.App.Application.Context.GetSystemService(global::Android.Content.Context.AlarmService) as AlarmManager;
        }

        private string SerializeNotification(LocalNotification notification)
        {
            var xmlSerializer = new XmlSerializer(notification.GetType());

            using (var stringWriter = new StringWriter())
            {
                xmlSerializer.Serialize(stringWriter, notification);
                return stringWriter.ToString();
            }
        }

        private long NotifyTimeInMilliseconds(DateTime notifyTime)
        {
            // Unspecified or local times are treated as local and converted. A Utc time passes
            // through unchanged.
            var utcTime = TimeZoneInfo.ConvertTimeToUtc(notifyTime);
            var epochDifference = (new DateTime(1970, 1, 1) - DateTime.MinValue).TotalSeconds;

            // Shifts the date back by the seconds between DateTime.MinValue and 1970, so the
            // remaining ticks count from the Unix epoch. For example, 1970-01-01 00:00:10 UTC
            // becomes 0001-01-01 00:00:10, which is 100,000,000 ticks; dividing by 10,000 ticks
            // per millisecond gives 10,000. A time before 1970 would fall below MinValue, and
            // AddSeconds throws.
            return utcTime.AddSeconds(-epochDifference).Ticks / TimeSpan.TicksPerMillisecond;
        }
    }
}
