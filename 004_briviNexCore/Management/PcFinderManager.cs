/*
 * Supplies PC finder campus data using the frequent cache lifespan. GetData returns the cached
 * campuses ordered by Id, and it queues the PC finder service when they are expired or a refresh
 * is forced. Successful non-null results received while logged in replace the cache through
 * UpdateCache.
 */
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.PcFinder;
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
    public class PcFinderManager : IPcFinderManager
    {
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly ICacheManager _cacheManager;

        public PcFinderManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;

            MessagingCenter.Subscribe<ServiceResultMessage<List<Campus>>>(this, "uk.ac.melvorix.services.pcfinder", UpdateCache);
        }

        public bool CacheExpired(IEnumerable<Campus> data)
        {
            return _cacheManager.IsEmptyOrExpiredItems(data, AppSettings.FrequentCacheLifespan);
        }

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.services.pcfinder");

        public Task<IEnumerable<Campus>> GetData()
            => GetData(false);

        public async Task<IEnumerable<Campus>> GetData(bool refresh)
        {
            var cache = await _cacheManager.GetCacheItems<Campus>();
            // The null check comes after the expiry test, so CacheExpired receives the raw cache
            // value, which can be null; only the returned collection substitutes an empty list.
            var data = cache;

            if (CacheExpired(data) || refresh)
            {
                var service = AppContainer.Container.Resolve<IPcFinderService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            return new ObservableCollection<Campus>((data ?? new List<Campus>()).OrderBy(x => x.Id));
        }

        private async void UpdateCache(ServiceResultMessage<List<Campus>> obj)
        {
            if (obj.HasError || !AppSettings.IsLoggedIn)
                return;

            // A null payload leaves the existing cache untouched.
            if (obj.Data != null)
            {
                await _cacheManager.OverwriteCache(obj.Data);
            }
        }
    }

}
