/*
 * Keeps an in-memory map from a beacon key string to a DateTime and hands out one cached instance
 * through the static Log() method. Add replaces any entry for a key, and Expires reads it back. On
 * UWP phone only, the instance loads the map from Beacons/cache.json in the app data folder when
 * it is created and rewrites the file after every Add. On other platforms the map lives only in
 * memory. ClearCache empties the map, deletes the Beacons folder and drops the cached instance, so
 * the next Log() builds a fresh one. File work is passed to SingleFunctionLimitQueue of the
 * container's IConcurrencyQueue with an argument of 1.
 */
using Autofac;
using briviNex.Core.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace briviNex.Core.Helpers.BLE
{
    public class BeaconSeenLog
    {
        /// <summary>
        /// Instance returned by Log(). ClearCache sets it back to null from its queued step.
        /// </summary>
        private static BeaconSeenLog _log;

        /// <summary>
        /// Folder under FileSystem.AppDataDirectory that holds cache.json. SAMSessionHandled uses
        /// the same folder name, so ClearCache on either class deletes both cache files.
        /// </summary>
        private const string _folderName = "Beacons";

        private Dictionary<string, DateTime> _beaconLog = new Dictionary<string, DateTime>();

        private IConcurrencyQueue _concurrency = null;

        // launch a singleton : would need to be DI instantiated if app specific FW requires it
        protected BeaconSeenLog()
        {
            // Resolved from the global Autofac container, so the container must be built and must
            // register IConcurrencyQueue before the first Log() call.
            _concurrency = AppContainer.Container.Resolve<IConcurrencyQueue>();

            _beaconLog = new Dictionary<string, DateTime>();
        }

        /// <summary>
        /// Creates the Beacons folder if it is absent, then replaces the map with the JSON in
        /// cache.json. A file holding JSON null gives an empty map. If opening or parsing throws,
        /// the map stays as the constructor left it, which is empty.
        /// </summary>
        protected Task Load()
        {
            return _concurrency.SingleFunctionLimitQueue(async () =>
            {
                string folder = Path.Combine(FileSystem.AppDataDirectory, _folderName);

                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                string sessionCacheFilePath = Path.Combine(folder, "cache.json");

                if (File.Exists(sessionCacheFilePath))
                {
                    try
                    {
                        using (var stream = File.Open(sessionCacheFilePath, FileMode.Open))
                        {
                            lock (_beaconLog)
                            {
                                using (var streamReader = new StreamReader(stream, Encoding.UTF8))
                                {
                                    string json = streamReader.ReadToEnd();
                                    _beaconLog = JsonConvert.DeserializeObject<Dictionary<string, DateTime>>(json) ?? new Dictionary<string, DateTime>();
                                }
                            }
                        }
                    }

                    catch(Exception)
                    {
                        // if we cannot access the file we will assume there is nothing in it
                    }
                }

                // defensive
                else
                {
                    lock (_beaconLog)
                    {
                        _beaconLog = new Dictionary<string, DateTime>();
                    }
                }
            },
            1);
        }

        /// <summary>
        /// Clears the in-memory map straight away. Deleting the folder and resetting _log only
        /// happen when the queued step runs.
        /// </summary>
        public Task ClearCache()
        {
            lock (_beaconLog)
            {
                _beaconLog = new Dictionary<string, DateTime>();
            }

            var task = _concurrency.SingleFunctionLimitQueue(async () =>
            {
                if (Directory.Exists(Path.Combine(FileSystem.AppDataDirectory, _folderName)))
                {
                    Directory.Delete(Path.Combine(FileSystem.AppDataDirectory, _folderName), true);
                }

                _log = null;
            },
            1);

            return task;
        }

        /// <summary>
        /// Serialises the map under its lock and then overwrites cache.json with that text. It
        /// relies on the Beacons folder already existing, which Load ensures on UWP phone, the only
        /// platform that reaches Save. Any file error is written to the console and dropped.
        /// </summary>
        protected Task Save()
        {
            return _concurrency.SingleFunctionLimitQueue(async () =>
            {
                string folder = Path.Combine(FileSystem.AppDataDirectory, _folderName);

                string json;

                lock (_beaconLog)
                {
                    json = JsonConvert.SerializeObject(_beaconLog);
                }

                try
                {
                    using (var stream = File.Create(Path.Combine(folder, "cache.json")))
                    {
                        lock (_beaconLog)
                        {
                            using (var streamWriter = new StreamWriter(stream))
                            {
                                streamWriter.Write(json);
                                streamWriter.Flush();
                            }
                        }
                    }
                }
                catch (Exception fileEx)
                {
                    // some iOS versions seem to throw this when storing or retrieving from cache, fail silently
                    Console.Write(fileEx.Message);
                }
            },
            1);
        }

        /// <summary>
        /// Calling Remove before Add replaces an existing entry instead of throwing on a duplicate
        /// key. For example, Add("k", t1) followed by Add("k", t2) leaves only k → t2. A null key
        /// throws ArgumentNullException.
        /// </summary>
        public async Task Add(string beaconInfo, DateTime expires)
        {
            lock (_beaconLog)
            {
                _beaconLog.Remove(beaconInfo);

                _beaconLog.Add(beaconInfo, expires);
            }

            // this increased IO spamming for testing android stuff, complicates performance profiling 
            if (Device.RuntimePlatform == Device.UWP && Device.Idiom == TargetIdiom.Phone)
            {
                await Save();
            }
        }

        /// <summary>
        /// Returns default(DateTime), which is DateTime.MinValue, for an unknown key, so an unknown
        /// beacon compares earlier than any real time.
        /// </summary>
        public DateTime Expires(string beaconInfo)
        {
            lock (_beaconLog)
            {
                return !_beaconLog.ContainsKey(beaconInfo) ? default(DateTime) : _beaconLog[beaconInfo];
            }
        }

        /// <summary>
        /// When no instance is cached, creates and caches one. On UWP phone it awaits Load, so the
        /// returned map already holds the saved entries.
        /// </summary>
        public static async Task<BeaconSeenLog> Log()
        {
            var log = _log; // another thread's ClearCache may empty _log meanwhile
            if (log == null)
            {
                _log = log = new BeaconSeenLog();

                if (Device.RuntimePlatform == Device.UWP && Device.Idiom == TargetIdiom.Phone)
                {
                    await log.Load();
                }
            }

            return log;
        }
    }
}
