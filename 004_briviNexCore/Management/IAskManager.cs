/*
 * Serves enquiries from the cache under the frequent lifespan, both as a list and singly by id.
 * When the list is stale or a refresh is forced, the get service is queued. Its result arrives
 * through MessagingCenter and overwrites the cache, unless it carries an error or the user is
 * logged out. A single enquiry that is missing or stale queues the enquiry get service with that
 * id. CreateEnquiry queues only the post service, and the list is refreshed by a later GetData
 * that finds it stale or is asked to refresh.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces.IAsk;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class IAskManager : IIAskManager
    {
        private readonly ICacheManager _cacheManager;
        private readonly IConcurrencyQueue _serviceQueue;

        public IAskManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _cacheManager = cacheManager;
            _serviceQueue = serviceQueue;

            MessagingCenter.Subscribe<ServiceResultMessage<List<IAskEnquiry>>>(this, "uk.ac.melvorix.service.iaskget", UpdateCache);
        }
        
        public bool CacheExpired(IEnumerable<IAskEnquiry> data) => _cacheManager.IsEmptyOrExpiredItems(data, AppSettings.FrequentCacheLifespan);
        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.service.iaskget");

        /// <summary>
        /// Overload for a single item; a null enquiry counts as expired.
        /// </summary>
        public bool CacheExpired(IAskEnquiry enquiry)
        {
            return _cacheManager.IsEmptyOrExpiredItem(enquiry, AppSettings.FrequentCacheLifespan);
        }

        public Task<IEnumerable<IAskEnquiry>> GetData() => GetData(false);

        public async Task<IEnumerable<IAskEnquiry>> GetData(bool refresh)
        {
            var data = await _cacheManager.GetCacheItems<IAskEnquiry>();

            if (CacheExpired(data) | refresh)
            {
                var service = AppContainer.Container.Resolve<IIAskGetService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            // May be null when nothing is cached.
            return data;
        }

        public async Task<IAskEnquiry> GetEnquiry(string id)
        {
            // Returns the cached enquiry at once, possibly null; if it is null or stale, the
            // service below is queued to fetch it by id.
            var data = await _cacheManager.GetCacheItem<IAskEnquiry>(id);

            if (CacheExpired(data))
            {
                var service = AppContainer.Container.Resolve<IIAskEnquiryGetService>();
                service.EnquiryId = id;
                _serviceQueue.QueueForegroundCachingService(service);
            }

            return data;
        }

        public void CreateEnquiry(IAskEnquiry enquiry)
        {
            var service = AppContainer.Container.Resolve<IIAskPostService>();
            service.Enquiry = enquiry;
            _serviceQueue.QueueForegroundCachingService(service);
        }

        private async void UpdateCache(ServiceResultMessage<List<IAskEnquiry>> obj)
        {
            // The | evaluates both conditions; results that arrive after logging out are not
            // cached.
            if (obj.HasError | !AppSettings.IsLoggedIn) return;

            var data = obj.Data;
            await _cacheManager.OverwriteCache(data);
        }
    }
}
