/*
 * Gives library data the same cache-first pattern. GetData returns the first cached Library item
 * and queues the library service when that item is missing or expired under the occasional
 * lifespan. UpdateCache replaces the cache with each successful result received while logged in.
 * Nothing waits for the refresh, so a first call on an empty cache returns null and later calls
 * see the new data.
 */
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Management
{
    public class LibraryManager : ILibraryManager
    {
        private readonly ICacheManager _cacheManager;
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly INotificationManager _notificationManager;

        public LibraryManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _cacheManager = cacheManager;
            _serviceQueue = serviceQueue;

            Xamarin.Forms.MessagingCenter.Subscribe<ServiceResultMessage<Library>>(this, "uk.ac.melvorix.services.library", UpdateCache);
        }

        public bool CacheExpired(Library data) => _cacheManager.IsEmptyOrExpiredItem(data, AppSettings.OccasionalCacheLifespan);

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.services.library");

        public async Task<Library> GetData()
        {
            var cache = await _cacheManager.GetCacheItems<Library>();
            // FirstOrDefault behind the null-conditional yields null whether the cache is null or
            // empty, and that null goes straight to CacheExpired and back to the caller.
            var data = cache?.FirstOrDefault();

            if (CacheExpired(data))
            {
                var service = AppContainer.Container.Resolve<ILibraryService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            return data;
        }

        private async void UpdateCache(ServiceResultMessage<Library> obj)
        {
            if (obj.HasError || !AppSettings.IsLoggedIn)
                return;

            await _cacheManager.OverwriteCache(obj.Data);
        }
    }
}
