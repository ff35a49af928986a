/*
 * Serves helpdesk enquiries from the cache and queues the get service when the cached list is
 * empty, older than the frequent lifespan, or a refresh is requested. The service's result arrives
 * through MessagingCenter and replaces the cache, unless it carries an error or the user is logged
 * out. Callers get the cached list at once, and fresh data is available on a later call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces.FMHelpdesk;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class FMHelpdeskManager : IFMHelpdeskManager
    {
        private readonly ICacheManager _cacheManager;
        private readonly IConcurrencyQueue _serviceQueue;

        public FMHelpdeskManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _cacheManager = cacheManager;
            _serviceQueue = serviceQueue;

            MessagingCenter.Subscribe<ServiceResultMessage<List<FMHelpdeskEnquiry>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskget",
                UpdateCache);
        }
        
        public bool CacheExpired(IEnumerable<FMHelpdeskEnquiry> data) => _cacheManager.IsEmptyOrExpiredItems(data, AppSettings.FrequentCacheLifespan);

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.fmhelpdeskget");

        public Task<IEnumerable<FMHelpdeskEnquiry>> GetData() => GetData(false);

        public async Task<IEnumerable<FMHelpdeskEnquiry>> GetData(bool refresh)
        {
            var data = await _cacheManager.GetCacheItems<FMHelpdeskEnquiry>();

            // The | evaluates both operands, so CacheExpired is always called even when refresh is
            // true.
            if (CacheExpired(data) | refresh)
            {
                var service = AppContainer.Container.Resolve<IFMHelpdeskGetService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            // A null cache gives an empty list. OrderBy on the bool puts false before true, so
            // enquiries that are not open come first and open ones last, each group keeping its
            // cached order.
            return (data ?? Enumerable.Empty<FMHelpdeskEnquiry>()).OrderBy(x => x.IsOpen).ToList();
        }

        private async void UpdateCache(ServiceResultMessage<List<FMHelpdeskEnquiry>> obj)
        {
            // Results that arrive after logging out are discarded rather than written to the
            // cache.
            if (obj.HasError | !AppSettings.IsLoggedIn) return;

            var data = obj.Data;
            await _cacheManager.OverwriteCache(data);
        }
    }
}
