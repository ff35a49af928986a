/*
 * Serves timetable events from the cache for a date window and keeps that cache current. GetData
 * returns the cached events that fit inside the window. When those are empty or stale, or a
 * refresh is asked for, it also queues a timetable service for the same window. The result arrives
 * later through the message subscribed in the constructor, and UpdateCache writes it back for that
 * window.
 */
using Autofac;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using briviNex.Core.Helpers;
using briviNex.Core.Models.General;

namespace briviNex.Core.Management
{
    public class TimetableManager : ITimetableManager
    {
        readonly IConcurrencyQueue _serviceQueue;
        readonly ICacheManager _cacheManager;

        public TimetableManager(
            IConcurrencyQueue serviceQueue,
            ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;
            MessagingCenter.Subscribe<ServiceResultMessage<Timetable>>(this, "uk.ac.melvorix.services.timetable", UpdateCache);
        }

        public bool CacheExpired(IEnumerable<TimetableEvent> data) => _cacheManager.IsEmptyOrExpiredItems(data, AppSettings.OccasionalCacheLifespan);

        public async Task<IEnumerable<TimetableEvent>> GetData(DateTime start, DateTime end, bool refresh = false)
        {
            // An event is kept only if it starts at or after start and ends at or before end, so
            // one that begins inside the window but ends after end is left out. A null cache
            // counts as empty.
            var data = (await _cacheManager.GetCacheItems<TimetableEvent>() ?? new List<TimetableEvent>()).Where(x => x.Start.CompareTo(start) >= 0 && x.End.CompareTo(end) <= 0);
            if (CacheExpired(data) || refresh)
            {
                var service = AppContainer.Container.Resolve<ITimetableService>();
                service.Start = start;
                service.End = end;
                _serviceQueue.QueueForegroundCachingService(service);
            }
            return data.ToList();
        }

        /// <summary>
        /// The default window runs from 30 days before now to 30 days after.
        /// </summary>
        public Task<IEnumerable<TimetableEvent>> GetData() => GetData(DateTime.Now.AddDays(-30), DateTime.Now.AddDays(30));

        public bool IsRefreshing => _serviceQueue.HasQueuedServiceOfType("uk.ac.melvorix.services.timetable");

        async void UpdateCache(ServiceResultMessage<Timetable> obj)
        {
            if (obj.HasError) return;
            var service = obj.Service as ITimetableService;
            var data = (await _cacheManager.GetCacheItems<TimetableEvent>()).Where(x => x.Start.CompareTo(service.Start) >= 0 && x.End.CompareTo(service.End) <= 0);

            // Only the cached events inside the service's own Start to End window are passed as
            // the ones to replace, next to the fresh events.
            await _cacheManager.ReplaceCachedItems<TimetableEvent>(obj.Data.Events, data);
        }
    }
}
