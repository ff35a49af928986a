/*
 * Generic cache contract over BaseEntity types: it checks single items or lists against a TimeSpan
 * for emptiness or expiry, reads one entry by uniqueRef or all entries of a type, and
 * synchronises, overwrites, replaces, updates or deletes entries.
 */
using briviNex.Core.Models.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface ICacheManager
    {
        bool IsEmptyOrExpiredItem<T>(T data, TimeSpan timespan) where T : BaseEntity;
        bool IsEmptyOrExpiredItems<T>(IEnumerable<T> data, TimeSpan timespan) where T : BaseEntity;
        bool HasExpiredItems<T>(IEnumerable<T> data, TimeSpan timespan) where T : BaseEntity;
        Task<T> GetCacheItem<T>(string uniqueRef) where T : BaseEntity;
        Task<List<T>> GetCacheItems<T>() where T : BaseEntity;
        Task SynchroniseCacheItem<T>(T input) where T : BaseEntity;
        Task SynchroniseCacheItems<T>(IEnumerable<T> input) where T : BaseEntity;
        Task OverwriteCache<T>(T input) where T : BaseEntity;
        Task OverwriteCache<T>(IEnumerable<T> input) where T : BaseEntity;
        /// <summary>
        /// The entity to add and the entity to remove are passed together, so one call does both.
        /// </summary>
        Task ReplaceCachedItem<T>(T add, T remove) where T : BaseEntity;
        Task ReplaceCachedItems<T>(IEnumerable<T> add, IEnumerable<T> remove) where T : BaseEntity;
        Task Update<T>(T entity) where T : BaseEntity;
        /// <summary>
        /// ResetDatabase is not generic, so it acts on the cache as a whole rather than on one
        /// entity type.
        /// </summary>
        Task ResetDatabase();
        Task DeleteItem<T>(string uniqueRef) where T : BaseEntity;
    }
}
