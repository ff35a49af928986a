/*
 * Keeps a list of scheduled local notifications mirrored as JSON in AppSettings.Notifications, so
 * the schedule can be rebuilt after a restart. The constructor loads that list and cancels each
 * listed notification on the platform. It then drops the ones whose time has passed, saves the
 * list and, if the user is logged in, schedules the rest again. Scheduling and cancelling go
 * through ILocalNotifications. Any change to the list is written back at once through
 * SaveNotificationCache.
 */
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.General;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class NotificationManager : INotificationManager
    {
        private ILocalNotifications _localNotifications;
        private List<Notification> _notifications { get; set; }

        public NotificationManager()
        {
            _localNotifications = DependencyService.Get<ILocalNotifications>();
            // A null deserialization result becomes an empty list.
            _notifications = JsonConvert.DeserializeObject<List<Notification>>(AppSettings.Notifications) ?? new List<Notification>();

            CancelAllNotifications();

            // A notification whose time equals the current time counts as past and is dropped.
            _notifications.RemoveAll(x => x.NotifyTime <= DateTime.Now);
            SaveNotificationCache();

            if (_notifications.Any() && AppSettings.IsLoggedIn)
            {
                // No cache flag is passed because these entries are already in the list.
                _notifications.ForEach(x => ScheduleNotification(x));
            }
        }

        /// <summary>
        /// The work is posted to the main thread, so it may run after this method returns.
        /// Cancelling the id first means a new schedule replaces any pending one with that id.
        /// </summary>
        public void ScheduleNotification(Notification notify, bool addToCache = false)
        {

            Device.BeginInvokeOnMainThread(() => {
                CancelNotification(notify.NotificationId);

            _localNotifications.Show(notify.Title, notify.Body, notify.NotificationId, notify.NotifyTime);

                if (addToCache)
                {
                    AddNotificationToCache(notify);
                }
                });
            
        }

        public void CancelNotification(int notificationId, bool removeFromCache = false)
        {
            _localNotifications.Cancel(notificationId);
            if (removeFromCache)
            {
                _notifications.RemoveAll(x => x.NotificationId == notificationId);
                SaveNotificationCache();
            }
        }

        public void CancelAllNotifications(bool removeFromCache = false)
        {
            // The list is copied because passing true makes CancelNotification remove entries from
            // _notifications while the loop runs.
            _notifications.ToList().ForEach(x => CancelNotification(x.NotificationId, removeFromCache));
        }

        private bool AddNotificationToCache(Notification notification)
        {
            // A duplicate id is not added and the method returns false, so the cached entry keeps
            // its earlier title, body and time.
            if (_notifications.FirstOrDefault(x => x.NotificationId == notification.NotificationId) == null)
            {
                _notifications.Add(notification);
                SaveNotificationCache();
                return true;
            }

            return false;
        }

        private void SaveNotificationCache()
        {
            AppSettings.Notifications = JsonConvert.SerializeObject(_notifications);
        }
    }
}
