/*
 * Serves tweets from the cache and refreshes them through a queued feed service. GetData returns
 * every cached tweet at once, whatever username is asked for. It queues a fetch for that username
 * when the cache is empty or stale, or when a refresh is requested. The fetched list comes back
 * through the subscribed message and is synchronised into the cache.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
    public class TwitterFeedManager : ITwitterFeedManager
    {
        readonly IConcurrencyQueue _serviceQueue;
        readonly ICacheManager _cacheManager;

        public TwitterFeedManager(
            IConcurrencyQueue serviceQueue,
            ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;
            MessagingCenter.Subscribe<ServiceResultMessage<List<Tweet>>>(this, "uk.ac.melvorix.ac.service.twitterfeed", UpdateCache);
        }

        public bool CacheExpired(IEnumerable<Tweet> data) => _cacheManager.IsEmptyOrExpiredItems(data, AppSettings.OccasionalCacheLifespan);

        public async Task<IEnumerable<Tweet>> GetData(string twitterUsername, bool refresh = false)
        {
            // A null cache becomes an empty list, so neither the expiry check nor the returned
            // collection sees null.
            var data = await _cacheManager.GetCacheItems<Tweet>() ?? new List<Tweet>();

            if (CacheExpired(data) || refresh)
            {
                var service = AppContainer.Container.Resolve<ITwitterFeedService>();
                service.TwitterUsername = twitterUsername;
                _serviceQueue.QueueForegroundCachingService(service);
            }
            return new ObservableCollection<Tweet>(data);
        }

        public const string TwitterUsername = "UNI_SUPPORT_DESK";
        /// <summary>
        /// Both shorthand overloads use the fixed account name above.
        /// </summary>
        public Task<IEnumerable<Tweet>> GetData() => GetData(TwitterUsername, false);
        public Task<IEnumerable<Tweet>> GetData(bool refresh) => GetData(TwitterUsername, refresh);

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.twitterfeed");

        async void UpdateCache(ServiceResultMessage<List<Tweet>> obj)
        {
            // An errored result leaves the cache untouched.
            if (obj.HasError) return;
            await _cacheManager.SynchroniseCacheItems(obj.Data);
        }
    }
}
