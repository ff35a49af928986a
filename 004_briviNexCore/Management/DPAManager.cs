/*
 * Keeps the current DPAEntity in memory and answers HasAccess and AcceptedPolicy from it. GetData
 * loads the entity from the cache and queues the has-access service when the cache is stale or a
 * refresh is forced. That service's result arrives through MessagingCenter and is written back to
 * the cache. If either flag differs from the cached copy, a DPAChanged message is broadcast.
 * PolicyAccepted queues the accept service, and its result queues has-access again, so new flags
 * come back through that same path; PolicyDeclined only broadcasts DPAChanged with TappedDecline
 * set.
 */
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.Models.Messages;
using briviNex.Core.Services.Interfaces;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class DPAManager : IDPAManager
    {
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly ICacheManager _cacheManager;

        /// <summary>
        /// Null until GetData or a has-access result sets it, and again after Reset; while it is
        /// null, HasAccess and AcceptedPolicy both read false.
        /// </summary>
        private DPAEntity _dpaEntity = null;

        public DPAManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;

            MessagingCenter.Subscribe<ServiceResultMessage<DPAEntity>>(this, "uk.ac.melvorix.ac.service.dpa.hasaccess", DPAAccessUpdated);
            MessagingCenter.Subscribe<ServiceResultMessage<string>>(this, "uk.ac.melvorix.ac.service.dpa.accept", DPAAccepted);
        }

        public void Reset()
        {
            _dpaEntity = null;
        }
        
        /// <summary>
        /// True while either the has-access or the accept service is still queued.
        /// </summary>
        public bool IsRefreshing => IsRefreshingHasAccess || IsRefreshingAccept;
        public bool IsRefreshingHasAccess => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.dpa.hasaccess");
        public bool IsRefreshingAccept => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.dpa.accept");

        /// <summary>
        /// A null entity counts as empty, so a missing cache entry always reports expired.
        /// </summary>
        public bool CacheExpired(DPAEntity data) => _cacheManager.IsEmptyOrExpiredItem(data, AppSettings.RareCacheLifespan);

        public Task<DPAEntity> GetData() => GetData(false);

        public async Task<DPAEntity> GetData(bool refresh = false)
        {
            // If GetCacheItems returns null, the entity becomes null, which CacheExpired treats as
            // empty, so a fetch is queued below.
            _dpaEntity = (await _cacheManager.GetCacheItems<DPAEntity>())?.FirstOrDefault();

            // The non-short-circuit | evaluates both operands, and the result is the same as ||.
            if (CacheExpired(_dpaEntity) | refresh)
            {
                var service = AppContainer.Container.Resolve<IDPAHasAccessService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            // Returns the cached value at once, which may be stale or null; fresh data reaches
            // _dpaEntity later through DPAAccessUpdated.
            return _dpaEntity;
        }

        public bool HasAccess => _dpaEntity != null && _dpaEntity.HasAccess;
        public bool AcceptedPolicy => _dpaEntity != null && _dpaEntity.AcceptedPolicy;

        private async void DPAAccessUpdated(ServiceResultMessage<DPAEntity> obj)
        {
            bool triggerRefresh = true;

            if (!obj.HasError)
            {
                // The previous cached copy is read before the overwrite so the old and new flags
                // can be compared.
                var data = (await _cacheManager.GetCacheItems<DPAEntity>()).FirstOrDefault();

                await _cacheManager.OverwriteCache(obj.Data);

                // Example: cached HasAccess true and AcceptedPolicy false, new result true and
                // true, so a flag changed and DPAChanged is sent; with no previous cache entry, it
                // is always sent.
                triggerRefresh = data == null || (data.HasAccess != obj.Data.HasAccess || data.AcceptedPolicy != obj.Data.AcceptedPolicy);
                _dpaEntity = obj.Data;

                if (triggerRefresh)
                {
                    // Built after _dpaEntity is replaced, so the message carries the new flags.
                    var message = new DPAMessage
                    {
                        HasAccess = HasAccess,
                        AcceptedPolicy = AcceptedPolicy
                    };

                    MessagingCenter.Send(message, "DPAChanged");
                }
            }
        }

        private void DPAAccepted(ServiceResultMessage<string> obj)
        {
            // Runs whatever the accept result was, re-fetching access so that AcceptedPolicy
            // reflects the server.
            _serviceQueue.QueueForegroundCachingService(AppContainer.Container.Resolve<IDPAHasAccessService>());
        }

        public void PolicyAccepted()
        {
            var service = AppContainer.Container.Resolve<IDPAAcceptService>();
            _serviceQueue.QueueForegroundCachingService(service);
        }

        public void PolicyDeclined()
        {
            // Reports the current flags unchanged, marking only that decline was tapped.
            var message = new DPAMessage
            {
                HasAccess = HasAccess,
                AcceptedPolicy = AcceptedPolicy,
                TappedDecline = true
            };

            MessagingCenter.Send(message, "DPAChanged");
        }
    }
}
