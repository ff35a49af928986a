/*
 * Serves student details with the same cache-first pattern as modules. GetStudent returns the
 * cached copy and queues a detail fetch when that copy is stale or a refresh is requested. The
 * fetched result arrives through MessagingCenter, and UpdateCache stores it only for bookmarked
 * students. Bookmark toggles queue the server call and update the local cache at once. Success
 * messages then queue a dashboard reload.
 */
using Autofac;
using briviNex.Core.Services.Interfaces.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Student;
using System.Threading.Tasks;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Helpers;
using Xamarin.Forms;
using briviNex.Core.Models.General;
using briviNex.Core.Helpers.Extensions;

namespace briviNex.Core.Management
{
    public class YourCourseStudentManager : IYourCourseStudentManager
    {
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly ICacheManager _cacheManager;

        public YourCourseStudentManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;

            MessagingCenter.Subscribe<ServiceResultMessage<YourCourseStudent>>(this, "uk.ac.melvorix.ac.service.yourcourse.studentdetail", UpdateCache);
            MessagingCenter.Subscribe<ServiceResultMessage<YourCourseStudent>>(this, "uk.ac.melvorix.ac.service.yourcourse.studentbookmark.add", UpdateAddBookmark);
            MessagingCenter.Subscribe<ServiceResultMessage<string>>(this, "uk.ac.melvorix.ac.service.yourcourse.studentbookmark.remove", UpdateRemoveBookmark);
        }

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.studentdetail");
        public bool IsBookmarkRefreshing =>
            _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.studentbookmark.add") ||
            _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.studentbookmark.remove");
        public bool IsSearchRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.studentsearch");

        /// <summary>
        /// A null student short-circuits to true, so Courses is read only on a cached copy. A
        /// missing Courses list marks the copy stale.
        /// </summary>
        public bool CacheExpired(YourCourseStudent data) => _cacheManager.IsEmptyOrExpiredItem(data, AppSettings.OccasionalCacheLifespan) || data.Courses == null;
        public Task<YourCourseStudent> GetData() => throw new System.NotImplementedException();

        public async Task<YourCourseStudent> GetStudent(YourCourseStudent student, bool refresh = false)
        {
            var data = await _cacheManager.GetCacheItem<YourCourseStudent>(student.UniqueRef);
            // Both operands of | are evaluated. A refresh request alone is enough to queue the
            // detail service.
            if (CacheExpired(data) | refresh)
            {
                var service = AppContainer.Container.Resolve<IStudentDetailService>();
                service.StudentId = student.Id;
                _serviceQueue.QueueForegroundCachingService(service);
            }
            // The caller gets the cached copy, possibly null. Updated data is cached later by
            // UpdateCache.
            return data;
        }

        private async void UpdateCache(ServiceResultMessage<YourCourseStudent> obj)
        {
            if (obj.HasError || !AppSettings.IsLoggedIn) return;
            // Only cache if required
            if (obj.Data.Bookmarked)
            {
                await _cacheManager.Update(obj.Data);
            }
        }

        public void AddRemoveBookmark(YourCourseStudent student)
        {
            if (student.Bookmarked)
            {
                var service = AppContainer.Container.Resolve<IRemoveStudentBookmarkService>();
                service.StudentId = student.Id;
                _serviceQueue.QueueForegroundNoneCachingService(service);
                // The cached entry is deleted when the remove request is queued, without waiting
                // for the server.
                _cacheManager.DeleteItem<YourCourseStudent>(student.UniqueRef);
            }
            else
            {
                var service = AppContainer.Container.Resolve<IAddStudentBookmarkService>();
                service.StudentId = student.Id;
                _serviceQueue.QueueForegroundNoneCachingService(service);
                // The flag is set before the update, so the cached copy is stored as bookmarked.
                student.Bookmarked = true;
                _cacheManager.Update(student);
            }
        }

        private void UpdateAddBookmark(ServiceResultMessage<YourCourseStudent> obj)
        {
            if (!obj.HasError)
            {
                // A confirmed add queues the dashboard service so it can reload.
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

        public void Search(string query)
        {
            // A blank query is ignored and no search service is queued.
            if (query.IsNullOrWhiteSpace()) return;
            var service = AppContainer.Container.Resolve<IStudentSearchService>();
            service.Query = query;
            _serviceQueue.QueueForegroundNoneCachingService(service);
        }
    }
}
