/*
 * Shows a local notification now or at notifyTime, tagged with an id and optional entity data;
 * Cancel takes that same id.
 */
using System;

namespace briviNex.Core.Interfaces
{
    public interface ILocalNotifications
    {
        void Show(string title, string body, int id = 0, string entityType = null, string entityId = null);
        void Show(string title, string body, int id, DateTime notifyTime, string entityType = null, string entityId = null);

        void Cancel(int id);
    }
}
