using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using briviNex.Resources;
using Newtonsoft.Json;

namespace briviNex.Core.Services.Mock
{
    /// <summary>
    /// Reads the mock data embedded in the shared resources assembly. A missing resource throws, so that
    /// callers can fall back from a user's own file to the general one.
    /// </summary>
    public class MockHelper
    {
        /// <summary>
        /// The read and deserialisation run on a pool thread. The name must be the full manifest
        /// resource name.
        /// </summary>
        public Task<List<T>> GetMockData<T>(string resourceName) => Task.Run(() => Read<List<T>>(resourceName));

        public Task<T> GetMockDataSingle<T>(string resourceName) => Task.Run(() => Read<T>(resourceName));

        private static T Read<T>(string resourceName)
        {
            var assembly = typeof(SharedResources).GetTypeInfo().Assembly;
            // An unknown name gives a null stream, which is turned into an exception that callers
            // can catch.
            using (var stream = assembly.GetManifestResourceStream(resourceName) ?? throw new FileNotFoundException("No mock data named " + resourceName, resourceName))
            using (var reader = new StreamReader(stream))
            {
                // A JSON null yields null rather than an empty list.
                return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
            }
        }
    }
}
