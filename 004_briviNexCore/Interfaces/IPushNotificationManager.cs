/*
 * Fetches a single NotificationNotice, with an overload that takes its reference.
 */
using briviNex.Core.Models.Entities;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface IPushNotificationManager : IBaseSingleManager<NotificationNotice>
    {
        Task<NotificationNotice> GetData(string reference);
    }
}
