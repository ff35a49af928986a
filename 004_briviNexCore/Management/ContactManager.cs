/*
 * Serves general and faculty contacts from one shared Contact cache, separated by ContactType.
 * GetData filters the cache by type and queues the matching service when that subset is empty or
 * older than the occasional lifespan. It returns the cached subset sorted by name. Each service
 * result arrives on its own message, is stamped with its type, and replaces only that type's
 * cached items. IsRefreshing is true while either service is queued.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Constants;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces;
using Xamarin.Forms;
using System;

namespace briviNex.Core.Management
{
    public class ContactManager : IContactManager
    {
        private readonly ICacheManager _cacheManager;
        private readonly IConcurrencyQueue _serviceQueue;

        public ContactManager(
            IConcurrencyQueue serviceQueue,
            ICacheManager cacheManager)
        {
            _cacheManager = cacheManager;
            _serviceQueue = serviceQueue;

            MessagingCenter.Subscribe<ServiceResultMessage<List<Contact>>>(this, ServiceMessages.GeneralContactsService, UpdateGeneralContactCache);
            MessagingCenter.Subscribe<ServiceResultMessage<List<Contact>>>(this, ServiceMessages.FacultyContactsService, UpdateFacultyContactCache);
        }

        public bool CacheExpired(IEnumerable<Contact> data) => _cacheManager.IsEmptyOrExpiredItems(data, AppSettings.OccasionalCacheLifespan);
        public bool IsRefreshing => IsRefreshingFaculty || IsRefreshingGeneral;

        public bool IsRefreshingGeneral => _serviceQueue.HasQueuedServiceOfType(ServiceMessages.GeneralContactsService);

        public bool IsRefreshingFaculty => _serviceQueue.HasQueuedServiceOfType(ServiceMessages.FacultyContactsService);

        /// <summary>
        /// The parameterless overload always reads general contacts.
        /// </summary>
        public Task<IEnumerable<Contact>> GetData() => GetData(Models.Enums.ContactType.General);

        public async Task<IEnumerable<Contact>> GetData(Models.Enums.ContactType contactType)
        {
            // The Where is deferred, so CacheExpired and the ordering below each enumerate the
            // filtered query.
            var data = (await _cacheManager.GetCacheItems<Contact>() ?? new List<Contact>()).Where(x => x.ContactType == contactType);
            if (CacheExpired(data))
            {
                // Any type other than Faculty queues the general contacts service.
                if(contactType == Models.Enums.ContactType.Faculty)
                {
                    var service = AppContainer.Container.Resolve<IFacultyContactService>();
                    _serviceQueue.QueueForegroundCachingService(service);
                }
                else
                {
                    var service = AppContainer.Container.Resolve<IGeneralContactService>();
                    _serviceQueue.QueueForegroundCachingService(service);
                }
            }
            // Sorted by name in ascending order and wrapped in a new ObservableCollection.
            return new ObservableCollection<Contact>(
                    data.OrderBy(x => x.Name)
                );
        }

        private void UpdateFacultyContactCache(ServiceResultMessage<List<Contact>> obj) => SyncContactWithCache(obj, Models.Enums.ContactType.Faculty);

        private void UpdateGeneralContactCache(ServiceResultMessage<List<Contact>> obj) => SyncContactWithCache(obj, Models.Enums.ContactType.General);

        private async void SyncContactWithCache(ServiceResultMessage<List<Contact>> obj, Models.Enums.ContactType type)
        {
            if (!obj.HasError)
            {
                // Only cached items of this type are passed as the set to replace, so the other
                // type's entries are left alone.
                var cache = (await _cacheManager.GetCacheItems<Contact>()).Where(x => x.ContactType == type);

                var data = obj.Data;
                // Items are stamped with the type of the message they arrived on, which GetData's
                // filter relies on. A null list skips the stamping.
                data?.ForEach(x => x.ContactType = type);
                await _cacheManager.ReplaceCachedItems(data, cache);
            }
        }
    }
}
