// Working replacement for Akavache's LocalMachine cache: a key/value store of JSON objects, keyed by type and key,
// kept in a file under the app data folder. A miss throws KeyNotFoundException, as Akavache does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using Newtonsoft.Json;

namespace Akavache
{
    public static class Registrations
    {
        public static void Start(string applicationName) => BlobCache.ApplicationName = applicationName;
    }

    public interface IBlobCache
    {
        IObservable<Unit> Flush();
        IObservable<Unit> InvalidateAll();
        IObservable<Unit> Vacuum();
    }

    public static class BlobCache
    {
        static IBlobCache localMachine;

        public static string ApplicationName { get; set; } = "Akavache";

        public static DateTimeKind? ForcedDateTimeKind { get; set; }

        /// <summary>
        /// Does nothing here. In Akavache this call initialises the library before its caches are
        /// used.
        /// </summary>
        public static void EnsureInitialized()
        {
        }

        public static IBlobCache LocalMachine
        {
            get => localMachine ??= new FileBlobCache(Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, ApplicationName + ".blobs.json"));
            set => localMachine = value;
        }
    }

    class FileBlobCache : IBlobCache
    {
        readonly string path;
        readonly Dictionary<string, string> entries;

        public FileBlobCache(string path)
        {
            this.path = path;
            entries = File.Exists(path)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        internal static string TypedKey(Type type, string key) => type.FullName + "___" + key;

        internal T Get<T>(string key)
        {
            lock (entries)
            {
                if (!entries.TryGetValue(TypedKey(typeof(T), key), out var json))
                    throw new KeyNotFoundException($"The given key '{key}' was not present in the cache.");
                return JsonConvert.DeserializeObject<T>(json, Settings);
            }
        }

        internal IEnumerable<T> GetAll<T>()
        {
            var prefix = TypedKey(typeof(T), "");
            lock (entries)
                return entries.Where(e => e.Key.StartsWith(prefix, StringComparison.Ordinal))
                    .Select(e => JsonConvert.DeserializeObject<T>(e.Value, Settings)).ToList();
        }

        internal void Insert<T>(IEnumerable<KeyValuePair<string, T>> items)
        {
            lock (entries)
            {
                foreach (var item in items)
                    entries[TypedKey(typeof(T), item.Key)] = JsonConvert.SerializeObject(item.Value, Settings);
                Save();
            }
        }

        internal void Invalidate(Func<string, bool> match)
        {
            lock (entries)
            {
                foreach (var key in entries.Keys.Where(match).ToList())
                    entries.Remove(key);
                Save();
            }
        }

        static JsonSerializerSettings Settings => new JsonSerializerSettings
        {
            DateTimeZoneHandling = BlobCache.ForcedDateTimeKind == DateTimeKind.Utc ? DateTimeZoneHandling.Utc : DateTimeZoneHandling.RoundtripKind
        };

        void Save() => File.WriteAllText(path, JsonConvert.SerializeObject(entries));

        public IObservable<Unit> Flush()
        {
            lock (entries)
                Save();
            return Observable.Return(Unit.Default);
        }

        public IObservable<Unit> InvalidateAll()
        {
            Invalidate(k => true);
            return Observable.Return(Unit.Default);
        }

        /// <summary>
        /// Returns at once without touching the file. In Akavache, Vacuum removes expired entries
        /// and compacts the store. Here no entry ever expires, so there is nothing to remove.
        /// </summary>
        public IObservable<Unit> Vacuum() => Observable.Return(Unit.Default);
    }

    public static class JsonSerializationMixin
    {
        /// <summary>
        /// Any IBlobCache other than this file cache fails here with InvalidCastException.
        /// Akavache's extension methods work on any IBlobCache.
        /// </summary>
        static FileBlobCache Cache(IBlobCache blobCache) => (FileBlobCache)blobCache;

        static IObservable<TResult> Run<TResult>(Func<TResult> action) => Observable.Defer(() =>
        {
            try
            {
                return Observable.Return(action());
            }
            catch (Exception e)
            {
                return Observable.Throw<TResult>(e);
            }
        });

        public static IObservable<T> GetObject<T>(this IBlobCache blobCache, string key) => Run(() => Cache(blobCache).Get<T>(key));

        public static IObservable<IEnumerable<T>> GetAllObjects<T>(this IBlobCache blobCache) => Run(() => Cache(blobCache).GetAll<T>());

        /// <summary>
        /// absoluteExpiration is ignored here and in the two bulk inserts below, so an entry stays
        /// until it is invalidated. Akavache treats an entry past that time as missing.
        /// </summary>
        public static IObservable<Unit> InsertObject<T>(this IBlobCache blobCache, string key, T value, DateTimeOffset? absoluteExpiration = null)
            => Run(() => { Cache(blobCache).Insert(new[] { new KeyValuePair<string, T>(key, value) }); return Unit.Default; });

        public static IObservable<Unit> InsertObjects<T>(this IBlobCache blobCache, IDictionary<string, T> keyValuePairs, DateTimeOffset? absoluteExpiration = null)
            => Run(() => { Cache(blobCache).Insert(keyValuePairs); return Unit.Default; });

        public static IObservable<Unit> InsertAllObjects<T>(this IBlobCache blobCache, IDictionary<string, T> keyValuePairs, DateTimeOffset? absoluteExpiration = null)
            => InsertObjects(blobCache, keyValuePairs, absoluteExpiration);

        public static IObservable<Unit> InvalidateObject<T>(this IBlobCache blobCache, string key)
            => Run(() => { var typed = FileBlobCache.TypedKey(typeof(T), key); Cache(blobCache).Invalidate(k => k == typed); return Unit.Default; });

        public static IObservable<Unit> InvalidateObjects<T>(this IBlobCache blobCache, IEnumerable<string> keys)
            => Run(() => { var typed = new HashSet<string>(keys.Select(k => FileBlobCache.TypedKey(typeof(T), k))); Cache(blobCache).Invalidate(typed.Contains); return Unit.Default; });

        public static IObservable<Unit> InvalidateAllObjects<T>(this IBlobCache blobCache)
            => Run(() => { var prefix = FileBlobCache.TypedKey(typeof(T), ""); Cache(blobCache).Invalidate(k => k.StartsWith(prefix, StringComparison.Ordinal)); return Unit.Default; });
    }
}

namespace Akavache.Sqlite3
{
    /// <summary>Marks the SQLite-backed flavour; this replacement keeps a file instead.</summary>
    public static class Sqlite3Marker
    {
    }
}

namespace Akavache.Sqlite3.Internal
{
    public class SQLiteException : Exception
    {
        public SQLiteException(string message) : base(message)
        {
        }
    }
}
