/*
 * Caches a single PrintData record and queues a print service to refresh it when it is missing or
 * older than the occasional lifespan. GetData returns the cached record, which may be null or
 * stale, without waiting for that service. Results sent under the subscribed key are written by
 * UpdateCache, and IsRefreshing reports whether that service is still queued.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using Xamarin.Forms;
using Plugin.Permissions;

namespace briviNex.Core.Management
{
    public class PrintManager : IPrintManager
    {
        #region Fields

        private readonly ICacheManager _cacheManager;
        private readonly IConcurrencyQueue _serviceQueue;
        #endregion

        public PrintManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _cacheManager = cacheManager;
            _serviceQueue = serviceQueue;

            MessagingCenter.Subscribe<ServiceResultMessage<PrintData>>(this, "uk.ac.melvorix.services.print", UpdateCache);
        }

        #region Methods

        public bool CacheExpired(PrintData data)
        {
            return _cacheManager.IsEmptyOrExpiredItem(data, AppSettings.OccasionalCacheLifespan);
        }

        public async Task<PrintData> GetData()
        {
            // Only the first cached item is used; an empty or null cache yields null, which is
            // what CacheExpired then receives.
            var data = (await _cacheManager.GetCacheItems<PrintData>())?.FirstOrDefault();

            if (CacheExpired(data))
            {
                var service = AppContainer.Container.Resolve<IPrintService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            return data;
        }

        #endregion

        #region IPrintManager implementation

        public bool IsRefreshing
        {
            get { return _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.services.print"); }
        }

        async void UpdateCache(ServiceResultMessage<PrintData> obj)
        {
            // Errored results and results arriving after logout are ignored, leaving the existing
            // cached record as it is.
            if (obj.HasError || AppSettings.IsLoggedIn == false)
                return;

            // The whole PrintData object is written in one call, matching the single-record read
            // in GetData.
            await _cacheManager.OverwriteCache(obj.Data);
        }
        #endregion
    }
}
