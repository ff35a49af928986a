/*
 * Reads a user's profile from the cache and queues a profile service when that entry is missing or
 * stale. The service's result comes back through the subscribed message, and UpdateCache writes it
 * into the cache.
 */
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
    public class UserProfileManager : IUserProfileManager
    {
        readonly ICacheManager _cacheManager;
        readonly IConcurrencyQueue _serviceQueue;

        public UserProfileManager(
            IConcurrencyQueue serviceQueue,
            ICacheManager cacheManager)
        {
            _cacheManager = cacheManager;
            _serviceQueue = serviceQueue;

            MessagingCenter.Subscribe<ServiceResultMessage<UserProfile>>(this, "uk.ac.melvorix.services.userprofile", UpdateCache);
        }

        public bool CacheExpired(UserProfile data) => _cacheManager.IsEmptyOrExpiredItem(data, AppSettings.OccasionalCacheLifespan);

        public async Task<UserProfile> GetData(string userLoginId)
        {
            // The cache key is the login ID in lower case, so "AB12" and "ab12" read the same
            // entry.
            var data = await _cacheManager.GetCacheItem<UserProfile>(userLoginId.ToLower());
            if (CacheExpired(data))
            {
                var service = AppContainer.Container.Resolve<IUserProfileService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }
            // The caller gets the cached value, which may be stale or null, straight away; fresh
            // data lands in the cache only after UpdateCache runs.
            return data;
        }

        public Task<UserProfile> GetData() => GetData(AppSettings.UserLoginId);

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.services.userprofile");

        async void UpdateCache(ServiceResultMessage<UserProfile> obj)
        {
            // Results that failed, or that arrive after logout, are not stored.
            if (obj.HasError || !AppSettings.IsLoggedIn) return;
            await _cacheManager.Update(obj.Data);
        }
    }
}
