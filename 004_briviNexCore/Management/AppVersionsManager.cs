/*
 * Keeps one cached AppVersions record and refreshes it in the background. GetData returns whatever
 * is cached straight away. When that item is empty or expired, or a refresh is requested, GetData
 * queues the versions service on the foreground caching queue. The service result arrives later
 * through MessagingCenter, and UpdateCache overwrites the cache with it, so callers see new data
 * only on a later GetData call.
 */
using Autofac;
using briviNex.Core.Constants;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class AppVersionsManager : IAppVersionsManager
    {
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly ICacheManager _cacheManager;

        public AppVersionsManager(IConcurrencyQueue serviceQueue,
            ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;

            // Queued service results reach the cache only through this subscription. A result with
            // an error is dropped in UpdateCache, and the old cached item stays as it is.
            MessagingCenter.Subscribe<ServiceResultMessage<AppVersions>>(this, ServiceMessages.AppVersionsService, UpdateCache);
        }

        private async void UpdateCache(ServiceResultMessage<AppVersions> obj)
        {
            if (obj.HasError)
                return;

            var data = obj.Data;

            await _cacheManager.OverwriteCache(data);
        }

        #region Cache Information
        public bool CacheExpired(AppVersions appVersions)
        {
            return _cacheManager.IsEmptyOrExpiredItem(appVersions, AppSettings.RareCacheLifespan);
        }
        #endregion Cache Information

        #region Cache Getters
        public async Task<AppVersions> GetData()
        {
            return await GetData(false);
        }

        public async Task<AppVersions> GetData(bool refresh)
        {
            var data = await _cacheManager.GetCacheItem<AppVersions>("AppVersions");

            // The non-short-circuit | evaluates CacheExpired even when refresh is true, and either
            // condition queues the service. The cached data, which may be stale or null, is still
            // returned below.
            if (CacheExpired(data) | refresh)
            {
                var service = AppContainer.Container.Resolve<IAppVersionsService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            return data;
        }
        #endregion Cache Getters
    }
}
