// Stand-in for the Android support library v4 (Xamarin.Android.Support.v4: NotificationCompat,
// NotificationManagerCompat, TaskStackBuilder, FileProvider). A notification is shown by Android.App's notification
// manager, one line on the console; a file's content URI is made from the provider's authority and the path.
using System;
using Android.App;
using Android.Content;

namespace Android.Support.V4.App
{
    public class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context)
            {
            }

            public Builder(Context context, string channelId)
            {
            }

            public Builder SetContentTitle(string title)
            {
                notification.Extras.PutString("android.title", title);
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Extras.PutString("android.text", text);
                return this;
            }

            /// <summary>
            /// This setter and the three after it ignore their argument, unlike the support
            /// library, which stores it on the notification being built.
            /// </summary>
            public Builder SetAutoCancel(bool autoCancel) => this;

            public Builder SetSmallIcon(int icon) => this;

            public Builder SetContentIntent(PendingIntent intent) => this;

            public Builder SetSound(Android.Net.Uri sound) => this;

            public Notification Build() => notification;
        }
    }

    public sealed class NotificationManagerCompat
    {
        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();

        /// <summary>Shown as the platform's notification manager shows it.</summary>
        public void Notify(int id, Notification notification) => NotificationManager.FromContext(Application.Context).Notify(id, notification);

        /// <summary>
        /// Does nothing here, whereas the support library removes the shown notification with this
        /// id.
        /// </summary>
        public void Cancel(int id)
        {
        }
    }

    public sealed class TaskStackBuilder : Java.Lang.Object
    {
        Intent last;

        public static TaskStackBuilder Create(Context context) => new TaskStackBuilder();

        /// <summary>
        /// Only the last intent is kept, where the support library builds a back stack of every
        /// intent added.
        /// </summary>
        public TaskStackBuilder AddNextIntent(Intent nextIntent)
        {
            last = nextIntent;
            return this;
        }

        public PendingIntent GetPendingIntent(int requestCode, int flags) => PendingIntent.GetActivity(Android.App.Application.Context, requestCode, last, (PendingIntentFlags)flags);
    }
}

namespace Android.Support.V4.Content
{
    public class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file) => Android.Net.Uri.Parse("content://" + authority + "/" + file.Path.TrimStart('/'));
    }
}
