/*
 * Caches feature flags under the occasional lifespan. GetData queues the feature service when the
 * cache is empty or stale, or when a refresh is forced, and returns the cached list meanwhile.
 * Successful service results arrive through MessagingCenter and overwrite the cache.
 * ShouldShowFeature reads through GetData, so a check on a stale cache also queues a refresh.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class FeatureManager : IFeatureManager
    {
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly ICacheManager _cacheManager;

        public FeatureManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;

            MessagingCenter.Subscribe<ServiceResultMessage<List<FeatureFlag>>>(this, "uk.ac.melvorix.services.features", UpdateCache);
        }

        /// <summary>
        /// Error results leave the existing cache untouched.
        /// </summary>
        private async void UpdateCache(ServiceResultMessage<List<FeatureFlag>> obj)
        {
            if (!obj.HasError)
            {
                var data = obj.Data;
                await _cacheManager.OverwriteCache(data);
            }
        }

        public bool CacheExpired(IEnumerable<FeatureFlag> featureFlag)
        {
            return _cacheManager.IsEmptyOrExpiredItems(featureFlag, AppSettings.OccasionalCacheLifespan);
        }

        public async Task<List<FeatureFlag>> GetData(bool refresh)
        {
            var data = await _cacheManager.GetCacheItems<FeatureFlag>();

            if (CacheExpired(data) | refresh)
            {
                var service = AppContainer.Container.Resolve<IFeatureService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            // May be null when nothing is cached; ShouldShowFeature guards against that.
            return data;
        }

        public async Task<bool> ShouldShowFeature(string featureId)
        {
            var features = await GetData(false);
            // True only if some cached flag has exactly this Id and is Enabled; an unknown id or
            // an empty cache gives false.
            return features != null && features.Exists(x => x.Id == featureId && x.Enabled);
        }
    }
}
