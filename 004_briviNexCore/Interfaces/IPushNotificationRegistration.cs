/*
 * Asks for a new push registration and returns a task to await.
 */
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface IPushNotificationRegistration
    {
        Task RequestNewRegistration();
    }
}
