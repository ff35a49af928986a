/*
 * Keeps a local per-entity-type cache on top of an IRepository. Every cached object derives from
 * BaseEntity and is keyed by its UniqueRef. Reads run PostCacheProcess on each entity. Writes run
 * PreCacheProcess and stamp CachedDateTime with the current UTC time. The expiry helpers compare
 * that stamp with a lifespan the caller passes in. The sync, overwrite and replace methods first
 * delete keys and then insert items, then call SaveChangesAsync.
 */
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Akavache.Sqlite3.Internal;
using System;

namespace briviNex.Core.Management.Data
{
    public class CacheManager : ICacheManager
    {

        /// <summary>
        /// All reads, inserts, deletes and saves go through this repository.
        /// </summary>
        private readonly IRepository _repository;

        public CacheManager(IRepository repository) 
        {
            _repository = repository;
        }

        /// <summary>
        /// Expired means now is at or after CachedDateTime + timespan. For example, an item cached
        /// at 10:00 with a one-hour span is expired from 11:00 exactly. A null item also counts as
        /// expired.
        /// </summary>
        public bool IsEmptyOrExpiredItem<T>(T data, TimeSpan timespan) where T : BaseEntity => data == null || (DateTime.UtcNow >= data.CachedDateTime.Add(timespan));

        /// <summary>
        /// Returns true for a null or empty sequence, or when at least one item has passed its
        /// lifespan.
        /// </summary>
        public bool IsEmptyOrExpiredItems<T>(IEnumerable<T> data, TimeSpan timespan) where T : BaseEntity => data == null || !data.Any() || (data.Any(x => DateTime.UtcNow >= x.CachedDateTime.Add(timespan)));

        /// <summary>
        /// Unlike IsEmptyOrExpiredItems, an empty sequence gives false because Any finds nothing,
        /// while null still gives true.
        /// </summary>
        public bool HasExpiredItems<T>(IEnumerable<T> data, TimeSpan timespan) where T : BaseEntity => data == null || data.Any(x => DateTime.UtcNow >= x.CachedDateTime.Add(timespan));

        /// <summary>
        /// Returns null instead of throwing when the key is absent or SQLite fails. Only the SQLite
        /// failure is logged.
        /// </summary>
        public async Task<T> GetCacheItem<T>(string uniqueRef) where T : BaseEntity
        {
            try
            {
                var entity = await _repository.ReadAsync<T>(uniqueRef);
                entity.PostCacheProcess();
                return entity;
            }
            catch (SQLiteException ex)
            {
                AnalyticsHelper.LogHandledException(ex);
                return null;
            }
            catch (KeyNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null, not an empty list, on SQLite or missing-key failures, so callers must
        /// handle null.
        /// </summary>
        public async Task<List<T>> GetCacheItems<T>() where T : BaseEntity
        {
            try
            {
                var entities = await _repository.ReadAllAsync<T>();
                entities.ForEach(x => x.PostCacheProcess());
                return entities;
            }
            catch (SQLiteException ex)
            {
                AnalyticsHelper.LogHandledException(ex);
                return null;
            }
            catch (KeyNotFoundException)
            {
                return null;
            }
        }

        public Task SynchroniseCacheItem<T>(T input) where T : BaseEntity => SynchroniseCacheItems(new List<T>{ input});

        public async Task SynchroniseCacheItems<T>(IEnumerable<T> input) where T : BaseEntity
        {
            // A failed read is treated as an empty cache, so every input item will be inserted.
            var cache = await GetCacheItems<T>() ?? new List<T>();
            if (input == null || !input.Any())
            {
                // Delete all
                var canDeleteKeys = cache.Where(x => x.CanDelete).Select(x => x.UniqueRef);
                // Only entries whose CanDelete is true are removed, so entries that are not
                // deletable survive an empty input.
                await DeleteItems<T>(canDeleteKeys);
            }
            else
            {
                // Example: cache {A,B,C} and input {B,D} give toDelete {A,C} (if deletable),
                // toUpdateInputWith {B} and toAdd {D}.
                var toDelete = cache.Where(
                    x => !input.Any(y => y.UniqueRef == x.UniqueRef)
                    && x.CanDelete
                    ).Select(x => x.UniqueRef).ToList();

                var toUpdateInputWith = cache.Where(
                    x => input.Any(y => y.UniqueRef == x.UniqueRef)
                    ).ToList();

                var toAdd = input.Where(
                    x => !cache.Any(y => y.UniqueRef == x.UniqueRef)
                    ).ToList();

                foreach (var item in toUpdateInputWith)
                {
                    var newInput = input.FirstOrDefault(x => x.UniqueRef == item.UniqueRef);
                    // The cached instance absorbs the incoming data through Synchronise. It is
                    // then reinserted, so the cached object is written back, not the input one.
                    item?.Synchronise(newInput);
                }
                // Merged items go through InsertItems alongside new ones, which also refreshes
                // their CachedDateTime.
                toAdd.AddRange(toUpdateInputWith);

                // Deleting before inserting means a key is never both removed and re-added in the
                // same pass.
                await DeleteItems<T>(toDelete);
                await InsertItems(toAdd);
                await _repository.SaveChangesAsync();
            }
        }

        public async Task OverwriteCache<T>(T input) where T : BaseEntity
        {
            await OverwriteCache(new List<T> { input });
        }

        public async Task OverwriteCache<T>(IEnumerable<T> input) where T : BaseEntity
        {
            // Every cached entity of type T is dropped first, whatever its CanDelete flag, so the
            // cache ends up holding only the input.
            await _repository.DeleteAllAsync<T>();
            await InsertItems(input);
            await _repository.SaveChangesAsync();
        }

        public Task ReplaceCachedItem<T>(T add, T remove) where T: BaseEntity 
            => ReplaceCachedItems(new List<T> { add }, new List<T> { remove });

        public async Task ReplaceCachedItems<T>(IEnumerable<T> add, IEnumerable<T> remove) where T : BaseEntity
        {
            // Entries to remove are filtered by CanDelete. The deletion runs before the insert, so
            // an item present in both lists ends up stored.
            await DeleteItems<T>(remove.Where(x => x.CanDelete).Select(x => x.UniqueRef));
            await InsertItems(add);
            await _repository.SaveChangesAsync();
        }

        public async Task Update<T>(T entity) where T : BaseEntity
        {
            // Goes through the normal insert path, so PreCacheProcess runs and the expiry clock
            // restarts.
            await InsertItem(entity);
            await _repository.SaveChangesAsync();
        }

        public Task ResetDatabase() => _repository.ResetDatabase();

        private Task InsertItem<T>(T item) where T : BaseEntity => InsertItems(new List<T> { item });

        private async Task InsertItems<T>(IEnumerable<T> items) where T : BaseEntity 
        {
            // Null or empty input returns without touching the repository or saving.
            if (items == null || !items.Any()) return;
            // The HashSet drops repeated entries that compare equal. Distinct items sharing a
            // UniqueRef still reach ToDictionary, which throws on the duplicate key.
            HashSet<T> itemCache = new HashSet<T>(items);
            itemCache.ToList().ForEach(x => x.PreCacheProcess());
            // The timestamp is set after PreCacheProcess. This timestamp is the one the expiry
            // checks measure from.
            itemCache.ToList().ForEach(x => x.CachedDateTime = DateTime.UtcNow);
            await _repository.AddRangeAsync(itemCache.ToDictionary(x => x.UniqueRef, x => x));
        }

        public Task DeleteItem<T>(string key) where T : BaseEntity => DeleteItems<T>(new List<string> { key });

        private async Task DeleteItems<T>(IEnumerable<string> keys) where T : BaseEntity
        {
            if (keys == null || !keys.Any()) return;
            // Repeated keys are collapsed before the range delete. A null or empty key list
            // returns earlier with nothing deleted.
            HashSet<string> keySet = new HashSet<string>(keys);
            await _repository.DeleteRange<T>(keySet);
        }
    }
}
