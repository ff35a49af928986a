/*
 * Queues a non-caching directory search service for any query that is not blank, and reports
 * whether such a search is still queued; search results are handled outside this class.
 */
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Helpers.Extensions;
using briviNex.Core.Interfaces;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Management
{
    public class DirectorySearchManager : IDirectorySearchManager
    {
        private readonly IConcurrencyQueue _serviceQueue;

        public DirectorySearchManager(IConcurrencyQueue serviceQueue)
        {
            _serviceQueue = serviceQueue;
        }

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.services.directorysearch");

        public void Search(string query)
        {
            // Null, empty or whitespace-only queries queue nothing.
            if (query.IsNullOrWhiteSpace()) return;

            var serv = AppContainer.Container.Resolve<IDirectorySearchService>();
            // The query is set on the resolved service before it is queued.
            serv.Query = query;
            _serviceQueue.QueueForegroundNoneCachingService(serv);
        }
    }
}
