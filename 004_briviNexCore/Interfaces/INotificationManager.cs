/*
 * Schedules and cancels notifications, one at a time or all at once, with flags that also update
 * the cache and default to false.
 */
using briviNex.Core.Models.General;

namespace briviNex.Core.Interfaces
{
    public interface INotificationManager
    {
        void CancelAllNotifications(bool removeFromCache = false);
        void CancelNotification(int notificationId, bool removeFromCache = false);
        void ScheduleNotification(Notification notify, bool addToCache = false);
    }
}
