/*
 * Looks up a single notification notice by its reference in the cache and queues a notification
 * service for that reference when the notice is missing or older than the rare lifespan. Results
 * sent under the subscribed key reach UpdateCache. It first clears notices whose end time has
 * passed and then updates the cache with the new notice. IsRefreshing reports whether that service
 * is still queued.
 */
using System;
using System.Linq;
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
    public class PushNotificationManager : IPushNotificationManager
    {
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly ICacheManager _cacheManager;

        public PushNotificationManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;

            MessagingCenter.Subscribe<ServiceResultMessage<NotificationNotice>>(this, "uk.ac.melvorix.ac.service.notification", UpdateCache);
        }

        public bool IsRefreshing
        {
            get { return _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.notification"); }
        }

        public bool CacheExpired(NotificationNotice data)
        {
            return _cacheManager.IsEmptyOrExpiredItem<NotificationNotice>(data, AppSettings.RareCacheLifespan);
        }

        public async Task<NotificationNotice> GetData()
        {
            // Passing null matches only cached notices whose Ref is null, and the queued service
            // is given a null reference.
            return await GetData(null);
        }

        public async Task<NotificationNotice> GetData(string reference)
        {
            // When no cached notice has this reference the result is null, and that null is what
            // CacheExpired then receives.
            var data = (await _cacheManager.GetCacheItems<NotificationNotice>())?.FirstOrDefault(x => x.Ref == reference);

            if (CacheExpired(data))
            {
                var service = AppContainer.Container.Resolve<INotificationService>();
                // The reference is set before queuing so the service fetches the same notice
                // GetData looked for.
                service.EntityReference = reference;
                _serviceQueue.QueueForegroundCachingService(service);
            }

            return data;
        }

        private async void UpdateCache(ServiceResultMessage<NotificationNotice> obj)
        {
            var allNotificationNotices = await _cacheManager.GetCacheItems<NotificationNotice>();
            // Expiry is judged against local time: a notice whose EndDateTime was one minute ago
            // is pruned, one ending in a minute is kept.
            var oldNotifications = allNotificationNotices.Where(x => x.EndDateTime < DateTime.Now);
            await _cacheManager.ReplaceCachedItems(new System.Collections.Generic.List<NotificationNotice>(), oldNotifications);
            // Pruning happens before this check, so expired notices are cleared even for errored
            // results or after logout.
            if (obj.HasError || AppSettings.IsLoggedIn == false) return;

            await _cacheManager.Update(obj.Data);
        }
    }
}
