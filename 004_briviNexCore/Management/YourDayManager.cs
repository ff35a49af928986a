/*
 * Builds the day view from three cached lists: today items, upcoming items, and notices whose
 * priority is not "0". A day service is queued when the feed lists have gone stale. That service's
 * result, delivered by MessagingCenter, replaces the today and upcoming caches outright and swaps
 * out the urgent notices.
 */
using Autofac;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.YourDay;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class YourDayManager : IYourDayManager
    {
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly ICacheManager _cacheManager;

        public YourDayManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;

            MessagingCenter.Subscribe<ServiceResultMessage<YourDay>>(this, "uk.ac.melvorix.services.yourday", UpdateCache);
        }

        /// <summary>
        /// Uses &amp;&amp;, so a refresh happens only when both lists are empty or expired. For
        /// example, fresh today items with an empty upcoming list do not trigger one. Null lists
        /// count as empty.
        /// </summary>
        public bool CacheExpired(YourDay data) =>
            _cacheManager.IsEmptyOrExpiredItems(data.TodayItems, AppSettings.OccasionalCacheLifespan) && 
            _cacheManager.IsEmptyOrExpiredItems(data.UpcomingItems, AppSettings.OccasionalCacheLifespan);

        public async Task<YourDay> GetData()
        {
            var todayCache = await _cacheManager.GetCacheItems<TodayHomeFeedItem>();
            var upcomingCache = await _cacheManager.GetCacheItems<UpcomingHomeFeedItem>();
            // A null notice read becomes an empty list before filtering.
            var noticeCache = (await _cacheManager.GetCacheItems<Notice>() ?? new List<Notice>()).Where(x => x.Piority != "0").ToList();

            var yourday = new YourDay
            {
                TodayItems = todayCache,
                UpcomingItems = upcomingCache,
                UrgentNotices = noticeCache
            };

            if (CacheExpired(yourday))
            {
                var service = AppContainer.Container.Resolve<IYourDayService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }
            return yourday;
        }
        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.services.yourday");

        private async void UpdateCache(ServiceResultMessage<YourDay> obj)
        {
            if (obj.HasError) return;
            // The urgent notices currently cached are captured before the caches are rewritten, so
            // the new batch can replace them.
            var noticeCache = (await _cacheManager.GetCacheItems<Notice>()).Where(x => x.Piority != "0");

            await _cacheManager.OverwriteCache(obj.Data.TodayItems);
            await _cacheManager.OverwriteCache(obj.Data.UpcomingItems);
            // Only old notices marked CanDelete are removed before the incoming urgent notices are
            // inserted.
            await _cacheManager.ReplaceCachedItems(obj.Data.UrgentNotices, noticeCache);
        }
    }
}
