/*
 * Receives Firebase Cloud Messaging messages and registers the device with Azure Notification
 * Hubs. Messages are processed only while a user is logged in. Those carrying entityType pass a
 * per-channel enable check and, for notices, fetch data and then post a local notification; those
 * with source sam and type registerupdate refresh session attendance. Registration stores the
 * token in AppSettings, deletes the previous token's hub registrations and creates two template
 * registrations whose payload keys match the ones OnMessageReceived reads.
 */
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using Firebase.Messaging;
using briviNex.Core;
using briviNex.Core.Helpers;
using briviNex.Core.Helpers.Extensions;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using System.Linq;
using System.Threading.Tasks;
using Java.Security;
using Autofac;
using System;
using static briviNex.Core.Models.Enums;
using Android.Media;
using Android.Runtime;
using System.Net;
using Microsoft.Azure.NotificationHubs;
using Android.Gms.Extensions;
using Firebase.Iid;
using Java.IO;

[assembly: Xamarin.Forms.Dependency(typeof(briviNex.Droid.Helpers.PushNotifications.FirebaseService))]

namespace briviNex.Droid.Helpers.PushNotifications
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT", "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseService : FirebaseMessagingService, IPushNotificationRegistration
    {
        // Shared across instances. It is true while SendRegistrationToServer is working with the
        // hub, so overlapping registration calls wait or skip.
        static bool _isRunningRegistration = false;
        public override void OnMessageReceived(RemoteMessage message)
        {
            if (AppSettings.IsLoggedIn)
            {
                // These keys match the first template registered in SendRegistrationToServer.
                if (message.Data.ContainsKey("entityType"))
                {
                    // Standard announcement.
                    message.Data.TryGetValue("title", out string messageTitle);
                    message.Data.TryGetValue("body", out string messageBody);
                    message.Data.TryGetValue("channelId", out string channelId);
                    message.Data.TryGetValue("channelName", out string channelName);
                    message.Data.TryGetValue("entityId", out string entityId);
                    message.Data.TryGetValue("entityType", out string entityType);

                    var channelSettings = AppSettings.PushNotificationChannelSettings;

                    // An unseen channel id is added as enabled and saved back to AppSettings, so
                    // later messages find it.
                    var channelSetting = channelSettings.FirstOrDefault(x => x.Id == channelId);

                    if (channelSetting == null)
                    {
                        channelSetting = new NotificationChannelSetting()
                        {
                            Id = channelId,
                            Title = channelName,
                            Enabled = true
                        };

                        channelSettings.Add(channelSetting);

                        AppSettings.PushNotificationChannelSettings = channelSettings;
                    }

                    // Both the global push switch and the channel's own switch must be on.
                    if (AppSettings.PushNotificationsEnabled && channelSetting.Enabled == true)
                    {
                        // Missing title, body and channel fields get defaults. entityId and
                        // entityType are passed on as received.
                        HandleNotification(messageTitle ?? "Default Title", messageBody ?? "Default Body", channelId ?? "general", channelName ?? "General Notifications", entityId, entityType);
                    }
                }
                else
                {
                    // These keys match the second template registration.
                    message.Data.TryGetValue("source", out string source);
                    message.Data.TryGetValue("type", out string type);
                    message.Data.TryGetValue("payload", out string payload);

                    if (source != null)
                    {
                        // Values are lowercased before an ordinal compare, so SAM or Sam also
                        // match.
                        if (string.Compare(source.ToLower(), "sam", StringComparison.Ordinal) is 0)
                        {
                            if (!string.IsNullOrWhiteSpace(type))
                            {
                                if (string.Compare(type.ToLower(), "registerupdate", StringComparison.Ordinal) is 0)
                                {
                                    // The refresh is not awaited, so OnMessageReceived returns
                                    // before it finishes.
                                    UpdateSAMRegister(payload);
                                }
                            }
                        }
                    }
                }
            }
        }

        private async Task UpdateSAMRegister(string payload)
        {
            // Builds the IoC container if none exists yet and stores it for later calls.
            var container = AppContainer.Container ?? new AppSetup().InitIocContainer();

            AppContainer.Container = container;

            // Services resolved in the scope are disposed when the await completes and the scope
            // ends.
            using (var scope = container.BeginLifetimeScope())
            {
                var samSessionManager = scope.Resolve<ISAMSessionManager>();

                await samSessionManager.GetSessionAttendancesAsync(payload, true);
            }
        }

        private void LaunchLocalNotification(string messageTitle, string messageBody, string channelId, string channelName, string entityId, string entityType)
        {
            var rand = new Random();
            // The random id is both the request code and the notification id. Each notification
            // therefore gets its own PendingIntent, and a later one does not overwrite its entity
            // extras.
            var notificationId = rand.Next();

            var intent = new Intent(this, typeof(MainActivity));
            // SingleTop delivers the tap to an existing MainActivity at the top of the stack
            // instead of creating another.
            intent.AddFlags(ActivityFlags.SingleTop);
            intent.PutExtra("EntityType", entityType);
            intent.PutExtra("EntityId", entityId);

            var pendingIntent = PendingIntent.GetActivity(this, notificationId, intent, PendingIntentFlags.OneShot);

            NotificationManager notificationManager = NotificationManager.FromContext(this);

            // Channels exist only on Android 8.0 (API 26) and later. Creating one that already
            // exists does not duplicate it.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
            {
                notificationManager.CreateNotificationChannel(new NotificationChannel(channelId, channelName, NotificationImportance.High));
            }

            var notificationBuilder = new NotificationCompat.Builder(this, channelId)
                .SetSmallIcon(Resource.Drawable.icon)
                .SetContentTitle(messageTitle)
                .SetContentText(messageBody)
                .SetContentIntent(pendingIntent)
                .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
                .SetAutoCancel(true);

            notificationManager.Notify(notificationId, notificationBuilder.Build());
        }

        private async Task HandleNotification(string messageTitle, string messageBody, string channelId, string channelName, string entityId, string entityType)
        {
            // Only notices are shown. Any other entityType is dropped without a notification.
            if (entityType == "notice")
            {
                var container = AppContainer.Container ?? new AppSetup().InitIocContainer();

                AppContainer.Container = container;

                using (var scope = container.BeginLifetimeScope())
                {
                    var pushNotificationManager = scope.Resolve<IPushNotificationManager>();

                    await pushNotificationManager.GetData(entityId);
                }

                // The local notification appears about three seconds after the data fetch
                // completes.
                await Task.Delay(3000);

                LaunchLocalNotification(messageTitle, messageBody, channelId, channelName, entityId, entityType);
            }
        }

        public async Task RequestNewRegistration()
        {
            // Fetches a token from Firebase only when none is stored. Otherwise the stored token
            // is sent again.
            if (AppSettings.PushNotificationToken.IsNullOrWhiteSpace())
            {
                var instanceIdResult = await FirebaseInstanceId.Instance.GetInstanceId();

                var instanceIdPlatformInstance = (Java.Lang.Object)instanceIdResult;

                // Reads the token by calling getToken through Java reflection on the returned
                // instance-ID result object.
                var tokenPlatformValue = instanceIdPlatformInstance.Class.GetMethod("getToken", new Java.Lang.Class[] { }).Invoke(instanceIdPlatformInstance, new Java.Lang.Object[] { });

                AppSettings.PushNotificationToken = tokenPlatformValue.ToString();
            }

            // Skips sending when a registration is already running.
            if (!_isRunningRegistration)
            {
                await SendRegistrationToServer(AppSettings.PushNotificationToken);
            }
        }

        public override void OnNewToken(string token)
        {
            // Called when Firebase issues a new token. The send is not awaited.
            SendRegistrationToServer(token);
        }

        private async Task SendRegistrationToServer(string token)
        {
            int retryCount = 0;

            // Waits up to five times five seconds, 25 seconds in all, for another registration to
            // finish, then continues even if it has not.
            while (_isRunningRegistration && retryCount < 5)
            {
                retryCount++;

                await Task.Delay(5000);
            }

            // Without internet access it returns before storing the token or setting the flag.
            if (Xamarin.Essentials.Connectivity.NetworkAccess != Xamarin.Essentials.NetworkAccess.Internet)
            {
                return;
            }

            _isRunningRegistration = true;

            // Kept so the previous token's hub registrations can be deleted. If it equals the new
            // token, those registrations are deleted and then created again.
            string oldToken = AppSettings.PushNotificationToken;

            AppSettings.PushNotificationToken = token;

            // Register with Notification Hubs.
            var hub = new NotificationHubClient(
                                                "Endpoint=sb://<namespace>.servicebus.windows.net/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=<shared-access-key>",
                                                "<notification-hub-name>");

            try
            {
                // If deletion throws, control goes to the catch and no new registrations are
                // created.
                if (oldToken.IsNotNullOrWhiteSpace())
                {
                    await hub.DeleteRegistrationsByChannelAsync(oldToken);
                }

                // When logged out, the old token's registrations are only deleted, and none are
                // created.
                if (AppSettings.IsLoggedIn)
                {
                    // Notification Hubs fills the $(name) placeholders from the properties of each
                    // send. The tags target the device by platform, user type and login id.
                    await hub.CreateFcmTemplateRegistrationAsync(token,
                                           "{\"data\":{\"title\":\"$(title)\", \"body\":\"$(body)\", \"channelId\":\"$(channelId)\", \"channelName\":\"$(channelName)\", \"entityId\":\"$(entityId)\", \"entityType\":\"$(entityType)\"}}",
                                           new[] { "template_regular", "device_android", $"userType_{AppSettings.UserPersonType}", $"userIdentifier_{AppSettings.UserLoginId}" });

                    // The second template carries session messages and is tagged staff or student
                    // plus the login id.
                    await hub.CreateFcmTemplateRegistrationAsync(token,
                                            "{ \"data\" : { \"title\" : \"$(title)\", \"msg\" : \"$(message)\", \"source\" : \"$(source)\", \"type\" : \"$(type)\", \"payload\" : \"$(payload)\"}}",
                                            new[] { AppSettings.PersonType == UserType.Staff ? "staff" : "student", AppSettings.UserLoginId });
                }
            }
            catch (Exception ex)
            {
                AnalyticsHelper.LogHandledException(ex);
            }
            finally
            {
                // Always cleared, so a failed attempt does not block later ones.
                _isRunningRegistration = false;
            }
        }
    }
}
