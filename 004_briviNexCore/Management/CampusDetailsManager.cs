/*
 * Serves campus details from cache. When the cached set is empty or older than the rare-cache
 * lifespan, it queues the campus details service on the foreground caching queue. The result
 * arrives through MessagingCenter and is synchronised into the cache, so fresh data appears on a
 * later GetData. IsRefreshing reports whether that service is still queued.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Constants;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class CampusDetailsManager : ICampusDetailsManager
    {
        private readonly ICacheManager _cacheManager;
        private readonly IConcurrencyQueue _serviceQueue;

        public CampusDetailsManager(
            IConcurrencyQueue serviceQueue,
            ICacheManager cacheManager)
        {
            _cacheManager = cacheManager;
            _serviceQueue = serviceQueue;

            MessagingCenter.Subscribe<ServiceResultMessage<List<CampusDetail>>>(this, ServiceMessages.CampusDetailsService, UpdateCache);
        }

        public bool CacheExpired(IEnumerable<CampusDetail> data) => _cacheManager.IsEmptyOrExpiredItems(data, AppSettings.RareCacheLifespan);

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType(ServiceMessages.CampusDetailsService);

        public async Task<IEnumerable<CampusDetail>> GetData()
        {
            // A null cache result becomes an empty list, so CacheExpired and the ordering below
            // never receive null.
            var data = await _cacheManager.GetCacheItems<CampusDetail>() ?? new List<CampusDetail>();
            if(CacheExpired(data))
            {
                var service = AppContainer.Container.Resolve<ICampusDetailsService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }
            // Sorted by name in descending order and wrapped in a new ObservableCollection each
            // call.
            return new ObservableCollection<CampusDetail>(data.OrderByDescending(x => x.Name));
        }

        private async void UpdateCache(ServiceResultMessage<List<CampusDetail>> obj)
        {
            // Results with errors are ignored, and the existing cache is kept.
            if(!obj.HasError)
            {
                var data = obj.Data;
                await _cacheManager.SynchroniseCacheItems(data);
            }
        }
    }
}
