/*
 * Serves course-module data with a cache-first pattern. GetModule returns whatever is cached at
 * once and queues a detail service when that copy is stale or a refresh is asked for. The fresh
 * result comes back later through a MessagingCenter subscription and is cached by UpdateCache.
 * Bookmark toggles queue an add or remove service and change the local cache right away. A
 * successful server reply then queues a dashboard reload. The Is…Refreshing properties report
 * whether a service of the matching message type is still in the queue.
 */
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Models.General;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Services.Interfaces.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Module;
using System.Threading.Tasks;
using briviNex.Core.Helpers.Extensions;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class YourCourseModuleManager : IYourCourseModuleManager
    {
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly ICacheManager _cacheManager;

        public YourCourseModuleManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;

            // The subscriptions are made with this instance as subscriber, so results are
            // delivered for as long as the manager stays subscribed.
            MessagingCenter.Subscribe<ServiceResultMessage<YourCourseModule>>(this, "uk.ac.melvorix.ac.service.yourcourse.moduledetail", UpdateCache);
            MessagingCenter.Subscribe<ServiceResultMessage<YourCourseModule>>(this, "uk.ac.melvorix.ac.service.yourcourse.modulebookmark.add", UpdateAddBookmark);
            MessagingCenter.Subscribe<ServiceResultMessage<string>>(this, "uk.ac.melvorix.ac.service.yourcourse.modulebookmark.remove", UpdateRemoveBookmark);
        }

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.moduledetail");
        public bool IsStudentsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.module.students");
        public bool IsBookmarkRefreshing =>
            _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.modulebookmark.add") || 
            _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.modulebookmark.remove");
        public bool IsSearchRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.modulesearch");

        /// <summary>
        /// A null module short-circuits to true before Description is read. A cached module with no
        /// Description is treated as stale even within its lifespan.
        /// </summary>
        public bool CacheExpired(YourCourseModule data) => _cacheManager.IsEmptyOrExpiredItem(data, AppSettings.OccasionalCacheLifespan) || data.Description == null;

        public Task<YourCourseModule> GetData() => throw new System.NotImplementedException();

        public async Task<YourCourseModule> GetModule(YourCourseModule module, bool refresh = false)
        {
            var data = await _cacheManager.GetCacheItem<YourCourseModule>(module.UniqueRef);
            // The non-short-circuit | evaluates both sides. A refresh request forces a fetch even
            // when the cache is fresh.
            if (CacheExpired(data) | refresh)
            {
                var service = AppContainer.Container.Resolve<IModuleDetailService>();
                service.ModuleId = module.Id;
                // Null occurrence and period values are sent as empty strings.
                service.Occurrence = module.Occurrence ?? "";
                service.PeriodSlot = module.PeriodSlot ?? "";
                _serviceQueue.QueueForegroundCachingService(service);
            }
            // The result may be null or stale. Updated data reaches callers only through the
            // detail message handled by UpdateCache.
            return data;
        }

        public void GetStudents(YourCourseModule module)
        {
            var service = AppContainer.Container.Resolve<IModuleStudentsService>();
            service.ModuleId = module.Id;
            service.Occurrence = module.Occurrence ?? "";
            service.PeriodSlot = module.PeriodSlot ?? "";
            _serviceQueue.QueueForegroundNoneCachingService(service);
        }

        private async void UpdateCache(ServiceResultMessage<YourCourseModule> obj)
        {
            // Error results, and results arriving after logout, are dropped without touching the
            // cache.
            if (obj.HasError || !AppSettings.IsLoggedIn) return;
            // Only cache if required
            if (obj.Data.Bookmarked || AppSettings.PersonType == UserType.Student)
            {
                await _cacheManager.Update(obj.Data);
            }
        }

        public void AddRemoveBookmark(YourCourseModule module)
        {
            if (module.Bookmarked)
            {
                var service = AppContainer.Container.Resolve<IRemoveModuleBookmarkService>();
                service.ModuleId = module.Id;
                service.Occurrence = module.Occurrence ?? "";
                service.PeriodSlot = module.PeriodSlot ?? "";
                _serviceQueue.QueueForegroundNoneCachingService(service);

                // The local copy is removed as soon as the request is queued, before the server
                // confirms the removal.
                _cacheManager.DeleteItem<YourCourseModule>(module.UniqueRef);
            }
            else
            {
                var service = AppContainer.Container.Resolve<IAddModuleBookmarkService>();
                service.ModuleId = module.Id;
                service.Occurrence = module.Occurrence ?? "";
                service.PeriodSlot = module.PeriodSlot ?? "";
                _serviceQueue.QueueForegroundNoneCachingService(service);

                // Setting Bookmarked before caching stores the module in its bookmarked state
                // straight away.
                module.Bookmarked = true;
                _cacheManager.Update(module);
            }
        }

        private void UpdateAddBookmark(ServiceResultMessage<YourCourseModule> obj)
        {
            if (!obj.HasError)
            {
                // After a successful add, the dashboard service is queued again, presumably so
                // that it shows the new bookmark set.
                var service = AppContainer.Container.Resolve<IDashboardService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }
        }

        private void UpdateRemoveBookmark(ServiceResultMessage<string> obj)
        {
            if (!obj.HasError)
            {
                var service = AppContainer.Container.Resolve<IDashboardService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }
        }

        public void Search(string query, bool searchByID)
        {
            // A blank query returns without queueing anything.
            if (query.IsNullOrWhiteSpace()) return;
            var service = AppContainer.Container.Resolve<IModuleSearchService>();
            service.Query = query;
            service.SearchByID = searchByID;
            _serviceQueue.QueueForegroundNoneCachingService(service);
        }
    }
}
