/*
 * Queues a search as a non-caching foreground job on the shared concurrency queue, and reports
 * whether a job of that type is still pending; no results are returned here.
 */
using Autofac;
using briviNex.Core.Helpers.Extensions;
using briviNex.Core.Interfaces;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Management
{
    public class SummonSearchManager : ISummonSearchManager
    {
        readonly IConcurrencyQueue _serviceQueue;

        public SummonSearchManager(
            IConcurrencyQueue serviceQueue)
        {
            _serviceQueue = serviceQueue;
        }

        /// <summary>
        /// True while a service with this type string is still queued, so callers can show a busy
        /// state.
        /// </summary>
        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.summonsearch");

        public void Search(string query)
        {
            if (query.IsNullOrWhiteSpace()) return;

            var service = AppContainer.Container.Resolve<ISummonSearchService>();
            service.Query = query;
            _serviceQueue.QueueForegroundNoneCachingService(service);
        }
    }
}
