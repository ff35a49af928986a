/*
 * Provides course data. GetCourses returns all cached courses sorted by FullName and queues the
 * course list service when the cache is empty or expired under the occasional lifespan, or when a
 * refresh is forced. GetCourse looks up one course by UniqueRef and queues that same list service
 * when the course is missing, expired or has no sections. UpdateListCache synchronises non-empty
 * successful list results into the cache. GoToAppDownload opens the current platform's store page
 * for a companion app.
 */
using Autofac;
using briviNex.Core.Services.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using briviNex.Core.Models.General;
using briviNex.Core.Interfaces;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class MoodleManager : IMoodleManager
    {
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly ICacheManager _cacheManager;
        private readonly IAppLinker _appLinker;

        public MoodleManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;
            _appLinker = DependencyService.Get<IAppLinker>();

            MessagingCenter.Subscribe<ServiceResultMessage<List<MoodleCourse>>>(this, "uk.ac.melvorix.ac.service.moodlecourselist", UpdateListCache);
        }

        public bool CourseListCacheExpired(IEnumerable<MoodleCourse> data) => _cacheManager.IsEmptyOrExpiredItems(data, AppSettings.OccasionalCacheLifespan);
        /// <summary>
        /// A course also counts as expired when its Sections collection is empty, so a cached
        /// course with no sections still triggers a refresh.
        /// </summary>
        public bool CourseCacheExpired(MoodleCourse data) => _cacheManager.IsEmptyOrExpiredItem(data, AppSettings.OccasionalCacheLifespan) || !data.Sections.Any();

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.ac.service.moodlecourselist");

        public Task<IEnumerable<MoodleCourse>> GetData() => GetCourses();

        public async Task<IEnumerable<MoodleCourse>> GetCourses(bool refresh = false)
        {
            var cache = await _cacheManager.GetCacheItems<MoodleCourse>() ?? new List<MoodleCourse>();
            var data = cache;

            if (CourseListCacheExpired(new ObservableCollection<MoodleCourse>(data)) || refresh)
            {
                var service = AppContainer.Container.Resolve<IMoodleCourseListService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            return new ObservableCollection<MoodleCourse>(data.OrderBy(x => x.FullName).ToList());
        }

        public async Task<MoodleCourse> GetCourse(MoodleCourse course, bool refresh = false)
        {
            var data = await _cacheManager.GetCacheItem<MoodleCourse>(course.UniqueRef);

            if (CourseCacheExpired(data) || refresh)
            {
                var service = AppContainer.Container.Resolve<IMoodleCourseListService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            return data;
        }

        private async void UpdateListCache(ServiceResultMessage<List<MoodleCourse>> obj)
        {
            if (obj.HasError)
                return;

            // An empty successful result is ignored, leaving the existing cache in place instead
            // of synchronising it down to nothing.
            if (obj.Data.Any())
            {
                await _cacheManager.SynchroniseCacheItems(obj.Data);
            }
        }

        public async void GoToAppDownload()
        {
            // The Windows store link is the default. Android and iOS replace it with their own
            // store URIs, so any other platform also gets the Windows link.
            string link = "ms-windows-store://pdp/?ProductId=9p9bwvhdc8c8"; //microsoft app store (windows phone and windows 10)
            if (Device.RuntimePlatform == Device.Android)
            {
                link = "market://details?id=com.moodle.moodlemobile";
            }
            else if (Device.RuntimePlatform == Device.iOS)
            {
                link = "https://itunes.apple.com/us/app/moodle-mobile/id633359593";
            }

            await _appLinker.OpenAppStore(link);
        }
    }
}
