/*
 * Holds the list of links. GetData loads every cached Link and queues the links service when the
 * set is empty or expired. It returns the cached links sorted by Title as an ObservableCollection
 * for binding. Successful results received while logged in replace the whole cached list through
 * UpdateCache.
 */
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.General;
using Xamarin.Forms;
using briviNex.Core.Helpers;
using System.Linq;
using Autofac;
using briviNex.Core.Services.Interfaces;
using System.Collections.ObjectModel;

namespace briviNex.Core.Management
{
    public class LinksManager : ILinksManager
    {
        private readonly ICacheManager _cacheManager;
        private readonly IConcurrencyQueue _serviceQueue;

        public LinksManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _cacheManager = cacheManager;
            _serviceQueue = serviceQueue;

            MessagingCenter.Subscribe<ServiceResultMessage<List<Link>>>(this, "uk.ac.melvorix.services.link", UpdateCache);
        }

        public bool CacheExpired(IEnumerable<Link> data) => _cacheManager.IsEmptyOrExpiredItems(data, AppSettings.OccasionalCacheLifespan);

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.services.link");

        public async Task<IEnumerable<Link>> GetData()
        {
            // A null cache becomes an empty list, so the expiry check and the sort below never see
            // null; on a first launch with nothing cached, the caller gets an empty collection.
            var data = await _cacheManager.GetCacheItems<Link>() ?? new List<Link>();

            if (CacheExpired(new ObservableCollection<Link>(data)))
            {
                var service = AppContainer.Container.Resolve<ILinksService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            // OrderBy produces a new sequence, so the cached list's own order is left as it was.
            return new ObservableCollection<Link>(data.OrderBy(x => x.Title));
        }

        private async void UpdateCache(ServiceResultMessage<List<Link>> obj)
        {
            if (obj.HasError || !AppSettings.IsLoggedIn)
                return;

            await _cacheManager.OverwriteCache(obj.Data);
        }
    }
}
