/*
 * Manages notices. GetData loads every cached Notice and queues the noticeboard service when the
 * cache is expired, when a refresh is asked for, or, unless ignoreNews is set, when no notice has
 * Type "news". It returns the notices other than Type "email", ordered by priority, then end time,
 * then live time, all descending. Successful non-empty results are synchronised into the cache.
 * DeleteNotice queues a removal request and drops the notice from the local cache straight away.
 */
using System;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.General;
using Xamarin.Forms;
using briviNex.Core.Helpers;
using System.Linq;
using Autofac;
using briviNex.Core.Services.Interfaces;
using System.Collections.ObjectModel;

namespace briviNex.Core.Management
{
    public class NoticeboardManager : INoticeboardManager
    {
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly ICacheManager _cacheManager;

        public NoticeboardManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;

            MessagingCenter.Subscribe<ServiceResultMessage<List<Notice>>>(this, "uk.ac.melvorix.services.noticeboard", UpdateCache);
        }

        public bool CacheExpired(IEnumerable<Notice> data, bool ignoreNews = false)
        {
            var expired = _cacheManager.IsEmptyOrExpiredItems(data, AppSettings.OccasionalCacheLifespan);
            if (!ignoreNews)
            {
                // Having no news item at all counts as stale, so a cache that holds only other
                // types still triggers a fetch.
                expired = expired || !data.Where(x => x.Type == "news").Any();
            }

            return expired;
        }

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.services.noticeboard");

        public Task<IEnumerable<Notice>> GetData()
            => GetData(false, false);

        public async Task<IEnumerable<Notice>> GetData(bool refresh, bool ignoreNews = false)
        {
            var data = await _cacheManager.GetCacheItems<Notice>() ?? new List<Notice>();

            if (CacheExpired(new ObservableCollection<Notice>(data), ignoreNews) || refresh)
            {
                var service = AppContainer.Container.Resolve<INoticeboardService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            return new ObservableCollection<Notice>(data.Where(x => x.Type != "email").OrderByDescending(x => x.Piority).ThenByDescending(x => x.EndDateTime).ThenByDescending(x => x.LiveDateTime));
        }   

        private async void UpdateCache(ServiceResultMessage<List<Notice>> obj)
        {
            System.Console.WriteLine("### briviNex: Updating cache in noticeboardmanager");
            if (obj.HasError)
                return;


            foreach(var n in obj.Data)
            {
                System.Console.WriteLine("### briviNex: manager: " + n.Ref);
            }

            if (obj.Data.Any())
            {
                await _cacheManager.SynchroniseCacheItems(obj.Data);
            }
        }

        public async void DeleteNotice(Notice notice)
        {
            var service = AppContainer.Container.Resolve<INoticeboardRemoveService>();
            // The removal id joins Ref and Type with a hyphen; for example, Ref 42 and Type news
            // give "42-news".
            service.NoticeId = $"{notice.Ref}-{notice.Type}";

            // The removal goes on the non-caching queue, and the local delete below does not wait
            // for it.
            _serviceQueue.QueueForegroundNoneCachingService(service);

            var data = await _cacheManager.GetCacheItems<Notice>();

            data.Remove(notice);

            await _cacheManager.OverwriteCache(data);
        }
    }
}
