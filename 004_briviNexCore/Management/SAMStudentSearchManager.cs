/*
 * Starts a student search: the query is normalised, set on a search service resolved from the
 * container, and queued on the shared concurrency queue. The caller gets an empty collection back
 * at once instead of results.
 */
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Helpers.Extensions;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces.SAM;

namespace briviNex.Core.Management
{
    public class SAMStudentSearchManager : ISAMStudentSearchManager
    {
        IConcurrencyQueue _serviceQueue;

        public SAMStudentSearchManager(
            IConcurrencyQueue serviceQueue)
        {
            _serviceQueue = serviceQueue;
        }

        public async Task<ObservableCollection<SAMSearchStudent>> Search(string query)
        {
            // A blank query returns null, not an empty collection.
            if (query.IsNullOrWhiteSpace()) return null;

            // Strips an s or id prefix, in any case, from in front of digits, so "S1234" and
            // "ID1234" both become "1234".
            query = Regex.Replace(query, @"(s|id)(\d+)", "$2", RegexOptions.IgnoreCase);
            var service = AppContainer.Container.Resolve<ISAMStudentSearchService>();
            service.Query = query;
            _serviceQueue.QueueForegroundCachingService(service);
            return new ObservableCollection<SAMSearchStudent>();
        }
    }
}
