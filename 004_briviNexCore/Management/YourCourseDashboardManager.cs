/*
 * Builds the course dashboard from four caches: the settings for the current user, plus all cached
 * courses, modules and students. It queues a dashboard service when the settings entry is empty or
 * stale. The service result, received through the subscribed message, overwrites those same
 * caches, whose course and module types the course manager also reads and writes.
 */
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Models.General;
using briviNex.Core.Models.General.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class YourCourseDashboardManager : IYourCourseDashboardManager
    {
        readonly IConcurrencyQueue _serviceQueue;
        readonly ICacheManager _cacheManager;

        public YourCourseDashboardManager(
            IConcurrencyQueue serviceQueue,
            ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;
            MessagingCenter.Subscribe<ServiceResultMessage<YourCourseDashboard>>(this, "uk.ac.melvorix.ac.service.yourcourse.dashboard", UpdateCache);
        }

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.dashboard");

        /// <summary>
        /// Staleness is judged on the settings entry alone; the course, module and student lists do
        /// not affect it.
        /// </summary>
        public bool CacheExpired(YourCourseDashboard data) => _cacheManager.IsEmptyOrExpiredItem(data.Settings, AppSettings.OccasionalCacheLifespan);

        public async Task<YourCourseDashboard> GetData()
        {
            var settingsCache = await _cacheManager.GetCacheItem<YourCourseSettings>("YourCourseSettings-" + AppSettings.UserLoginId);
            var courseCache = await _cacheManager.GetCacheItems<YourCourseCourse>();
            var moduleCache = await _cacheManager.GetCacheItems<YourCourseModule>();
            var studentCache = await _cacheManager.GetCacheItems<YourCourseStudent>();

            // Courses and modules are sorted by Title and students by Name; a null cache leaves
            // that list null rather than empty.
            var dashboard = new YourCourseDashboard()
            {
                Settings = settingsCache,
                Courses = courseCache?.OrderBy(x => x.Title).ToList(),
                Modules = moduleCache?.OrderBy(x => x.Title).ToList(),
                Students = studentCache?.OrderBy(x => x.Name).ToList()
            };

            if (CacheExpired(dashboard))
            {
                var service = AppContainer.Container.Resolve<IDashboardService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }
            return dashboard;
        }

        async void UpdateCache(ServiceResultMessage<YourCourseDashboard> obj)
        {
            if (obj.HasError || !AppSettings.IsLoggedIn) return;
            // Settings, courses and modules are overwritten in turn. Students are written only
            // when the result carries them, so a result without students leaves the student cache
            // as it was.
            await _cacheManager.OverwriteCache(obj.Data.Settings);
            await _cacheManager.OverwriteCache(obj.Data.Courses);
            await _cacheManager.OverwriteCache(obj.Data.Modules);
            if (obj.Data.Students != null)
            {
                await _cacheManager.OverwriteCache(obj.Data.Students);
            }
        }
    }
}
