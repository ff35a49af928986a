/*
 * Queues the non-caching services that supply the helpdesk form's lookup data: all sites,
 * buildings for a site, floors for a building, rooms for a floor, all pick-list categories, and
 * pick-list items for a category. It also queues the posting of a new enquiry. Each method only
 * queues work; the data comes back through the services themselves. IsRefreshing covers the six
 * lookup service types but not the post or get services that CreateEnquiry queues.
 */
using Autofac;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Management
{
    public class FMHelpdeskFormManager : IFMHelpdeskFormManager
    {
        private readonly IConcurrencyQueue _serviceQueue;

        public FMHelpdeskFormManager(IConcurrencyQueue serviceQueue)
        {
            _serviceQueue = serviceQueue;
        }

        /// <summary>
        /// True while any one of the six lookup service types is still in the queue.
        /// </summary>
        public bool IsRefreshing
            => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.fmhelpdeskformdataallsites")
            || _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.fmhelpdeskformdatabuildingbysiteid")
            || _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.fmhelpdeskformdatafloorsbybuildingid")
            || _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.fmhelpdeskformdataroomsbyfloorid")
            || _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.fmhelpdeskformdataallpicklistcategories")
            || _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.fmhelpdeskformdatapicklistitembycategoryid");

        public void GetSitesData()
        {
            var service = AppContainer.Container.Resolve<IFMHelpdeskFormDataAllSitesService>();
            _serviceQueue.QueueForegroundNoneCachingService(service);
        }

        public void GetBuildingsData(int siteId)
        {
            var service = AppContainer.Container.Resolve<IFMHelpdeskFormDataBuildingBySiteIdService>();
            // The id is set before queueing so the request covers only that site; the floor, room
            // and pick-list item methods do the same with their own ids.
            service.SiteId = siteId;
            _serviceQueue.QueueForegroundNoneCachingService(service);
        }

        public void GetFloorsData(int buildingId)
        {
            var service = AppContainer.Container.Resolve<IFMHelpdeskFormDataFloorsByBuildingIdService>();
            service.BuildingId = buildingId;
            _serviceQueue.QueueForegroundNoneCachingService(service);
        }

        public void GetRoomsData(int floorId)
        {
            var service = AppContainer.Container.Resolve<IFMHelpdeskFormDataRoomsByFloorIdService>();
            service.FloorId = floorId;
            _serviceQueue.QueueForegroundNoneCachingService(service);
        }

        public void GetPickListCategoryData()
        {
            var service = AppContainer.Container.Resolve<IFMHelpdeskFormDataAllPickListCategoriesService>();
            _serviceQueue.QueueForegroundNoneCachingService(service);
        }

        public void GetPickListItemData(int categoryId)
        {
            var service = AppContainer.Container.Resolve<IFMHelpdeskFormDataPickListItemByCategoryIdService>();
            service.CategoryId = categoryId;
            _serviceQueue.QueueForegroundNoneCachingService(service);
        }

        public void CreateEnquiry(CreateFMHelpdeskEnquiry enquiry)
        {
            var service = AppContainer.Container.Resolve<IFMHelpdeskPostService>();
            service.Enquiry = enquiry;
            // Posting goes through the caching path, unlike the form lookups.
            _serviceQueue.QueueForegroundCachingService(service);

            // The enquiry list get service is queued after the post so that, if the queue runs
            // them in order, the refreshed list can include the new enquiry.
            var getService = AppContainer.Container.Resolve<IFMHelpdeskGetService>();
            _serviceQueue.QueueForegroundCachingService(getService);
        }
    }
}
