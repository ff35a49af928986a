/*
 * Serves a user's directory profile from cache, keyed by the lower-cased login id and defaulting
 * to the signed-in user. When the item is empty, expired or lacks a role, GetData queues the
 * profile service for that user and still returns the cached value. The result comes back through
 * MessagingCenter, and UpdateCache finds the cached entry again from the service's UserId.
 */
using System;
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
    public class DirectoryProfileManager : IDirectoryProfileManager
    {
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly ICacheManager _cacheManager;

        public DirectoryProfileManager(
            IConcurrencyQueue serviceQueue,
            ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;
            MessagingCenter.Subscribe<ServiceResultMessage<UserProfile>>(this, ServiceMessages.DirectoryProfileService, UpdateCache);
        }

        /// <summary>
        /// A profile without a role counts as expired, so it is fetched again even within the
        /// lifespan.
        /// </summary>
        public bool CacheExpired(UserProfile data) => _cacheManager.IsEmptyOrExpiredItem(data, AppSettings.OccasionalCacheLifespan) || data.MyRole == null;

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType(ServiceMessages.DirectoryProfileService);

        public Task<UserProfile> GetData() => GetData(AppSettings.UserLoginId);

        public async Task<UserProfile> GetData(string userLoginId)
        {
            // The key is lower-cased, so login ids that differ only in case share one cache entry.
            var data = await _cacheManager.GetCacheItem<UserProfile>(userLoginId.ToLower());

            if (CacheExpired(data))
            {
                var directoryProfileService = AppContainer.Container.Resolve<IDirectoryProfileService>();
                // The user id travels on the service instance, and UpdateCache reads it back from
                // obj.Service.
                directoryProfileService.UserId = userLoginId;
                _serviceQueue.QueueForegroundCachingService(directoryProfileService);
            }

            return data;
        }

        private async void UpdateCache(ServiceResultMessage<UserProfile> obj)
        {
            if (obj.HasError)
                return;

            var service = obj.Service as IDirectoryProfileService;

            var cache = await _cacheManager.GetCacheItem<UserProfile>(service.UserId.ToLower());
            // The fetched profile replaces an existing cached entry only. If no entry is cached
            // for that user, the result is not stored.
            if (cache != null)
            {
                await _cacheManager.ReplaceCachedItem(obj.Data, cache);
            }
        }
    }
}
