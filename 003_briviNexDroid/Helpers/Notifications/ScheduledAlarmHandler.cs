/*
 * Runs when the scheduled alarm fires. The broadcast intent carries one LocalNotification
 * serialized as XML under LocalNotificationKey; OnReceive reads it back and posts it as a
 * notification whose tap reopens the app. The sending side must serialize that same type under
 * that same key, or deserialization throws. On Android 8 and later the channel is created before
 * every post, because a notification sent to a channel that does not exist is not shown.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using System.IO;
using System.Xml.Serialization;

namespace briviNex.Droid.Helpers.Notifications
{
    /// <summary>
    /// Receives the alarm that LocalNotificationsHelper schedules and shows the notification it carries.
    /// </summary>
    [BroadcastReceiver(Enabled = true, Label = "Local Notifications Broadcast Receiver")]
    public class ScheduledAlarmHandler : BroadcastReceiver
    {
        public const string LocalNotificationKey = "LocalNotification";
        private const string LocalNotificationChannelId = "LocalNotifications";

        public override void OnReceive(Context context, Intent intent)
        {
            var extra = intent.GetStringExtra(LocalNotificationKey);
            var notification = DeserializeNotification(extra);

            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                // Creating a channel with an id that already exists keeps that channel and does
                // not add a second one.
                var channel = new NotificationChannel(LocalNotificationChannelId, "Local Notifications", NotificationImportance.Default);
                var systemManager = (NotificationManager)global::Android.App.Application.Context.GetSystemService(Context.NotificationService);
                systemManager.CreateNotificationChannel(channel);
            }

            var builder = new NotificationCompat.Builder(global::Android.App.Application.Context, LocalNotificationChannelId)
                .SetContentTitle(notification.Title)
                .SetContentText(notification.Body)
                .SetSmallIcon(notification.IconId)
                .SetAutoCancel(true);

            var resultIntent = LocalNotificationsHelper.GetLauncherActivity();
            // NewTask together with ClearTask opens the launcher activity in a fresh task and
            // drops any activities the app already had open.
            resultIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            var stackBuilder = global::Android.Support.V4.App.TaskStackBuilder.Create(global::Android.App.Application.Context);
            stackBuilder.AddNextIntent(resultIntent);
            // With request code 0 and UpdateCurrent, an equal launcher intent reuses and updates
            // the existing pending intent instead of adding a new one.
            var resultPendingIntent = stackBuilder.GetPendingIntent(0, (int)PendingIntentFlags.UpdateCurrent);
            builder.SetContentIntent(resultPendingIntent);

            var notificationManager = NotificationManagerCompat.From(global::Android.App.Application.Context);
            // Posting an Id that is already on screen replaces that notification.
            notificationManager.Notify(notification.Id, builder.Build());
        }

        /// <summary>
        /// A missing extra arrives as null, and StringReader throws on null.
        /// </summary>
        private LocalNotification DeserializeNotification(string notificationString)
        {
            var xmlSerializer = new XmlSerializer(typeof(LocalNotification));
            using (var stringReader = new StringReader(notificationString))
            {
                return (LocalNotification)xmlSerializer.Deserialize(stringReader);
            }
        }
    }
}
