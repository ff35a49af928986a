/*
 * Serves public news items from the cache, newest release first, and queues a news service when
 * the cache is empty, older than the occasional lifespan, or a refresh is requested. The cached
 * items are returned without waiting for that service. Results sent under the subscribed key are
 * synchronised into the cache by UpdateCache, and IsRefreshing checks whether a service with that
 * key is still queued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using System.Threading.Tasks;
using briviNex.Core.Services.Interfaces;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using briviNex.Core.Helpers;

namespace briviNex.Core.Management
{
    public class PublicNewsManager : IPublicNewsManager
    {
        #region Fields

        private readonly ICacheManager _cacheManager;
        private readonly IConcurrencyQueue _serviceQueue;

        #endregion

        public PublicNewsManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _cacheManager = cacheManager;
            _serviceQueue = serviceQueue;

            MessagingCenter.Subscribe<ServiceResultMessage<List<PublicNews>>>(this, "uk.ac.melvorix.services.publicnews", UpdateCache);
        }

        #region Methods

        public bool CacheExpired(IEnumerable<PublicNews> data)
        {
            return _cacheManager.IsEmptyOrExpiredItems<PublicNews>(data, AppSettings.OccasionalCacheLifespan);
        }

        #endregion

        #region IPublicNewsManager implementation

        public bool IsRefreshing
        {
            get { return _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.services.publicnews"); }
        }

        public Task<IEnumerable<PublicNews>> GetData()
        {
            // The parameterless call never forces a refresh; it fetches only when the cache has
            // expired.
            return GetData(false);
        }

        public async Task<IEnumerable<PublicNews>> GetData(bool refresh)
        {
            var data = await _cacheManager.GetCacheItems<PublicNews> () ?? new List<PublicNews>();

			// With refresh true a service is queued even when the cache is fresh, but the
			// currently cached items are still what gets returned.
			if (CacheExpired(new ObservableCollection<PublicNews>(data)) || refresh)
			{
			    var service = AppContainer.Container.Resolve<IPublicNewsService> ();
				_serviceQueue.QueueForegroundCachingService(service);
			}

			// Sorted by ReleaseDate descending, so the most recently released item comes first.
			return new ObservableCollection<PublicNews>(data.OrderByDescending(x => x.ReleaseDate));
        }

        async void UpdateCache(ServiceResultMessage<List<PublicNews>> obj)
        {
            // Only errored results are skipped; there is no login check here, so news results are
            // cached whether or not the user is logged in.
            if (obj.HasError)
                return;
            
			await _cacheManager.SynchroniseCacheItems(obj.Data);
        }

        #endregion
    }
}
