/*
 * Serves the single cached IT help record without making callers wait for the network. GetData
 * reads the cache and, if the first record is missing or older than the occasional lifespan,
 * queues a foreground caching service. It then returns whatever was cached, which may be null or
 * stale. Results arriving under the help service key reach UpdateCache through the subscription
 * set up in the constructor, and UpdateCache overwrites the cache.
 */
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Management
{
    public class ITHelpManager : IITHelpManager
    {
        private readonly ICacheManager _cacheManager;
        private readonly IConcurrencyQueue _serviceQueue;

        public ITHelpManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _cacheManager = cacheManager;
            _serviceQueue = serviceQueue;

            Xamarin.Forms.MessagingCenter.Subscribe<ServiceResultMessage<ITHelpSite>>(this, "uk.ac.melvorix.ac.service.ithelp", UpdateCache);
        }

        public bool CacheExpired(ITHelpSite data) => _cacheManager.IsEmptyOrExpiredItem(data, AppSettings.OccasionalCacheLifespan);

        /// <summary>
        /// True while a service with this key is still queued, so a view can show a refresh
        /// indicator after GetData has already returned.
        /// </summary>
        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.ithelp");

        private async void UpdateCache(ServiceResultMessage<ITHelpSite> obj)
        {
            // Errors and results arriving after logout are dropped, so a signed-out session never
            // writes help data into the cache.
            if (obj.HasError || !AppSettings.IsLoggedIn)
                return;

            var data = obj.Data;

            await _cacheManager.OverwriteCache(data);

        }

        public async Task<ITHelpSite> GetData()
        {
            var cache = await _cacheManager.GetCacheItems<ITHelpSite>();
            var data = cache?.FirstOrDefault();

            if (CacheExpired(data))
            {
                var service = AppContainer.Container.Resolve<IITHelpService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            return data;
        }
    }
}
