using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using Akavache;
using briviNex.Core.Interfaces;
using System.Threading.Tasks;

namespace briviNex.Core.Management.Data
{
	public class Repository : IRepository
	{
		public Repository()
		{
			// Sets the application name Akavache uses for its storage. It must come before
			// EnsureInitialized and any BlobCache access.
			Registrations.Start("brivinex");

			// DateTime values read back from the cache are given UTC kind.
			BlobCache.ForcedDateTimeKind = DateTimeKind.Utc;
			BlobCache.EnsureInitialized();
		}

        /// <summary>
        /// Asynchronously reads and deserializes an object from a LocalMachine key.
        /// </summary>
        /// <param name="uniqueRef">The unique reference of the information within the database.</param>
        /// <typeparam name="T">The type of object to be read.</typeparam>
        /// <returns>A Task containing an object of the type T.</returns>
        public async Task<T> ReadAsync<T>(string uniqueRef)
        {
            return await BlobCache.LocalMachine.GetObject<T>(uniqueRef);
        }

        /// <summary>
        /// Asynchronously gets all objects of type T in the database.
        /// </summary>
        /// <typeparam name="T">The type of objects in the database.</typeparam>
        /// <returns>Returns a list containin all the objects of type T in the database.</returns>
        public async Task<List<T>> ReadAllAsync<T>()
        {
            // Copies the cached objects into a new list. An empty cache gives an empty list.
            return new List<T>(await BlobCache.LocalMachine.GetAllObjects<T>());
        }

        /// <summary>
        /// InsertObject replaces any value already stored under the key, so AddAsync and
        /// UpdateAsync behave the same.
        /// </summary>
        public async Task AddAsync<T>(string key, T data)
		{
            await BlobCache.LocalMachine.InsertObject(key, data);
		}

        public async Task AddRangeAsync<T>(Dictionary<string, T> dataRange)
        {
            await BlobCache.LocalMachine.InsertObjects(dataRange);
        }

        public async Task UpdateAsync<T>(string key, T data)
        {
            await BlobCache.LocalMachine.InsertObject(key, data);
        }

        public async Task UpdateRangeAsync<T>(Dictionary<string, T> dataRange)
        {
            await BlobCache.LocalMachine.InsertAllObjects(dataRange);
        }

        /// <summary>
        /// Asynchronously deletes a specified object in the database.
        /// </summary>
        /// <param name="key">The key or id of the object in the database.</param>
        /// <typeparam name="T">The type of object to be deleted.</typeparam>
        /// <returns>A task to be awaited.</returns>
        public async Task DeleteAsync<T>(string key)
        {
            await BlobCache.LocalMachine.InvalidateObject<T>(key);
        }

        public async Task DeleteRange<T>(IEnumerable<string> keys)
        {
            await BlobCache.LocalMachine.InvalidateObjects<T>(keys);
        }

        /// <summary>
        /// Asynchronously deletes all objects of specified type in the database.
        /// </summary>
        /// <typeparam name="T">The type of objects to be deleted.</typeparam>
        /// <returns>A task to be awaited.</returns>
        public async Task DeleteAllAsync<T>()
        {
            // Objects of other types stay in the cache.
            await BlobCache.LocalMachine.InvalidateAllObjects<T>();
        }

        /// <summary>
        /// Asynchronously flushes the data stored within the database.
        /// </summary>
        /// <returns>A task to be awaited.</returns>
        public async Task SaveChangesAsync()
        {
            // Writes pending changes to storage. ResetDatabase calls this last so the invalidation
            // and vacuum are persisted.
            await BlobCache.LocalMachine.Flush();
        }

        /// <summary>
        /// Asynchronously resets the database to its new state.
        /// </summary>
        /// <returns>A task to be awaited.</returns>
        public async Task ResetDatabase()
        {
            // We need to invalidate everything to make sure that no old data will persist.
            await BlobCache.LocalMachine.InvalidateAll();

            // To completely delete all objects, we need to purge them from the database.
            await BlobCache.LocalMachine.Vacuum();

            // We need to save the deletion event so that it will reset all data.
            await SaveChangesAsync();
        }
    }
}
