/*
 * Handles course detail, a course's modules and students, bookmarks and course search. Each
 * request resolves a service from the container, sets its parameters and queues it. Detail and
 * module requests first answer from the cache and queue a fetch only when the cache is stale or a
 * refresh is asked for. Detail and module results come back through the two subscribed messages
 * and are cached under the rules in their handlers. Student, bookmark and search services are
 * queued as non-caching, and their results are not handled here.
 */
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Helpers.Extensions;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.YourCourse;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces.YourCourse.Course;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class YourCourseCourseManager : IYourCourseCourseManager
    {
        readonly IConcurrencyQueue _serviceQueue;
        readonly ICacheManager _cacheManager;

        public YourCourseCourseManager(
            IConcurrencyQueue serviceQueue,
            ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;
            MessagingCenter.Subscribe<ServiceResultMessage<YourCourseCourse>>(this, "uk.ac.melvorix.ac.service.yourcourse.coursedetail", UpdateCourseCache);
            MessagingCenter.Subscribe<ServiceResultMessage<List<YourCourseModule>>>(this, "uk.ac.melvorix.ac.service.yourcourse.course.modules", UpdateModuleCache);
        }

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.coursedetail");
        public bool IsModulesRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.course.modules");
        public bool IsStudentsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.course.students");
        /// <summary>
        /// Bookmark work counts as refreshing while either the add or the remove service is queued.
        /// </summary>
        public bool IsBookmarkRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.coursebookmark.add") || _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.coursebookmark.remove");
        public bool IsSearchRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.yourcourse.coursesearch");

        /// <summary>
        /// A cached course also counts as expired when it has no programme leader, so such a course
        /// triggers a detail fetch even within its lifespan.
        /// </summary>
        public bool CacheExpired(YourCourseCourse data) => _cacheManager.IsEmptyOrExpiredItem(data, AppSettings.OccasionalCacheLifespan) || data.ProgrammeLeader == null;

        public bool CacheExpired(List<YourCourseModule> data) => _cacheManager.IsEmptyOrExpiredItems(data, AppSettings.OccasionalCacheLifespan);

        /// <summary>
        /// The parameterless form is not supported; callers must use GetCourse with a course.
        /// </summary>
        public Task<YourCourseCourse> GetData() => throw new NotSupportedException();

        public async Task<YourCourseCourse> GetCourse(YourCourseCourse course, bool refresh = false)
        {
            // The cache is read by UniqueRef while the service is asked by Code, so the incoming
            // course needs both.
            var data = await _cacheManager.GetCacheItem<YourCourseCourse>(course.UniqueRef);
            if (CacheExpired(data) || refresh)
            {
                var service = AppContainer.Container.Resolve<ICourseDetailService>();
                service.CourseCode = course.Code;
                _serviceQueue.QueueForegroundCachingService(service);
            }
            return data;
        }

        public async Task<List<YourCourseModule>> GetModules(YourCourseCourse course, bool refresh = false)
        {
            // Modules from every course share one cache, so only those whose CourseCode matches
            // this course are returned and checked for expiry.
            var data = (await _cacheManager.GetCacheItems<YourCourseModule>() ?? new List<YourCourseModule>()).Where(x => x.CourseCode == course.Code).ToList();
            if (CacheExpired(data) || refresh)
            {
                var service = AppContainer.Container.Resolve<ICourseModulesService>();
                service.CourseCode = course.Code;
                _serviceQueue.QueueForegroundCachingService(service);
            }
            return data;
        }

        public void GetStudents(YourCourseCourse course, string year, string occurrences, string attendanceMode)
        {
            var service = AppContainer.Container.Resolve<ICourseStudentsService>();
            service.CourseCode = course.Code;
            // Null filters become empty strings before the service is queued.
            service.Year = year ?? "";
            service.AttendanceMode = attendanceMode ?? "";
            service.Occurrences = occurrences ?? "";
            _serviceQueue.QueueForegroundNoneCachingService(service);
        }

        async void UpdateCourseCache(ServiceResultMessage<YourCourseCourse> obj)
        {
            if (obj.HasError || !AppSettings.IsLoggedIn) return;
            // Course detail is cached only when the course is bookmarked or the user is a student;
            // otherwise the result is dropped here.
            if (obj.Data.Bookmarked || AppSettings.PersonType == UserType.Student)
            {
                await _cacheManager.Update(obj.Data);
            }
        }

        async void UpdateModuleCache(ServiceResultMessage<List<YourCourseModule>> obj)
        {
            if (obj.HasError || !AppSettings.IsLoggedIn) return;
            if (AppSettings.PersonType == UserType.Student)
            {
                foreach (var module in obj.Data)
                {
                    // Each module is stamped with the course code the service was queued with,
                    // because GetModules filters the cache on that field.
                    module.CourseCode = (obj.Service as ICourseModulesService).CourseCode;
                }
                // Modules are written to the cache only for students; for other users the fetched
                // list is not kept.
                await _cacheManager.OverwriteCache(obj.Data);
            }
        }

        public void AddRemoveBookmark(YourCourseCourse course)
        {
            // The cache follows the bookmark at once instead of waiting for the service. Removing
            // deletes the cached course by UniqueRef. Adding sets Bookmarked and stores the
            // course, in line with UpdateCourseCache keeping bookmarked courses.
            if (course.Bookmarked)
            {
                var service = AppContainer.Container.Resolve<IRemoveCourseBookmarkService>();
                service.CourseCode = course.Code;
                _serviceQueue.QueueForegroundNoneCachingService(service);
                _cacheManager.DeleteItem<YourCourseCourse>(course.UniqueRef);
            }
            else
            {
                var service = AppContainer.Container.Resolve<IAddCourseBookmarkService>();
                service.CourseCode = course.Code;
                _serviceQueue.QueueForegroundNoneCachingService(service);
                course.Bookmarked = true;
                _cacheManager.Update(course);
            }
        }

        public void Search(string query, bool searchByID)
        {
            if (query.IsNullOrWhiteSpace()) return;

            var service = AppContainer.Container.Resolve<ICourseSearchService>();
            service.Query = query;
            service.SearchByID = searchByID;
            _serviceQueue.QueueForegroundNoneCachingService(service);
        }
    }
}
