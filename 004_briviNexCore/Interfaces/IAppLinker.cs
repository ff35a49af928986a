/*
 * Contract for leaving the app: open a store page, follow a deep-link URI and report success, or
 * open notifications.
 */
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface IAppLinker
    {
        Task OpenAppStore(string app);
        Task<bool> DeepLinkToApp(string uri);
        Task DeepLinkToNotifications();
    }
}
