/*
 * Serves the user's personal contacts from the cache and keeps that cache current through the
 * service queue. GetData returns whatever is cached straight away and, when the items are empty or
 * older than the occasional lifespan, queues a contact service. Results sent later under the
 * subscribed message key reach UpdateCache, which synchronises them into the cache.
 * AddRemoveContact toggles one contact by queuing an add or remove service and then a full
 * refresh, and IsRefreshing reports whether a service with that same key is still queued.
 */
using System;
using Autofac;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using briviNex.Core.Interfaces;
using briviNex.Core.Services.Interfaces.Contacts;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.Helpers;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class PersonalContactManager : IPersonalContactManager
    {
        #region Fields

        private readonly ICacheManager _cacheManager;
        private readonly IConcurrencyQueue _serviceQueue;

        #endregion

        public PersonalContactManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _cacheManager = cacheManager;
            _serviceQueue = serviceQueue;

            // The key here and the one checked in IsRefreshing must stay identical, or
            // IsRefreshing stops reflecting the service whose results arrive in UpdateCache.
            MessagingCenter.Subscribe<ServiceResultMessage<List<PersonalContact>>>(this, "uk.ac.melvorix.services.personalcontacts", UpdateCache);
        }

        #region Methods

        public bool CacheExpired(IEnumerable<PersonalContact> data)
        {
            return _cacheManager.IsEmptyOrExpiredItems<PersonalContact>(data, AppSettings.OccasionalCacheLifespan);
        }

        #endregion

        #region IPersonalContactManager implementation

        public bool IsRefreshing
        {
            get { return _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.services.personalcontacts"); }
        }

        public async Task<IEnumerable<PersonalContact>> GetData()
        {
            // A null cache read becomes an empty list, so the expiry check and the sort below
            // never receive null.
            var data = await _cacheManager.GetCacheItems<PersonalContact>() ?? new List<PersonalContact>();

            if (CacheExpired(new ObservableCollection<PersonalContact>(data)))
            {
                var service = AppContainer.Container.Resolve<IPersonalContactService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            // Stale data is still returned while the refresh runs; the sort key joins first and
            // last name, so "Ann Lee" comes before "Ann Zed" and both before "Bob Ash".
            return new ObservableCollection<PersonalContact>(data.OrderBy(x => x.FirstName + " " + x.LastName));
        }

        async void UpdateCache(ServiceResultMessage<List<PersonalContact>> obj)
        {
            // Errored results and results arriving after logout are dropped, so they never reach
            // the cache.
            if (obj.HasError || AppSettings.IsLoggedIn == false)
                return;

            await _cacheManager.SynchroniseCacheItems(obj.Data);
        }

        public async void AddRemoveContact(string contactId)
        {
            // As an async void method it cannot be awaited, and it may return to its caller before
            // any service below has been queued.
            var cache = await _cacheManager.GetCacheItems<PersonalContact>();
            // Membership is matched on LoginID ignoring case, so an id already in the cache is
            // removed and any other id is added.
            if(cache.Exists(x => x.LoginID.Equals(contactId, StringComparison.CurrentCultureIgnoreCase)))
            {
                //Remove
                var removeService = AppContainer.Container.Resolve<IPersonalContactRemoveService>();
                removeService.ContactId = contactId;
                _serviceQueue.QueueForegroundCachingService(removeService);
            }
            else
            {
                //Add
                var addService = AppContainer.Container.Resolve<IPersonalContactAddService>();
                addService.ContactId = contactId;
                _serviceQueue.QueueForegroundCachingService(addService);
            }

            //Refresh personal contacts to ensure consistency in cache
            var service = AppContainer.Container.Resolve<IPersonalContactService> ();
            // Queued after the add or remove so the full contact list is fetched again once the
            // change has been made.
            _serviceQueue.QueueForegroundCachingService(service);
        }

        public bool IsPersonalContact(ObservableCollection<PersonalContact> contacts, string contactId)
        {
            return contacts.Any(x => x.LoginID.ToLower() == contactId.ToLower());
        }

        #endregion
    }
}
