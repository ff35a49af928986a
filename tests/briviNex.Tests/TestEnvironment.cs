using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace briviNex.Tests
{
    /// <summary>
    /// Points the app's data folder (preferences, cache) at a fresh temporary folder for the test run.
    /// </summary>
    static class TestEnvironment
    {
        [ModuleInitializer]
        internal static void Init()
        {
            var folder = Path.Combine(Path.GetTempPath(), "brivinex-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("BRIVINEX_DATA", folder);
        }

        /// <summary>Waits for a condition that background work makes true.</summary>
        public static async Task Until(Func<bool> condition, int seconds = 10)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                    throw new TimeoutException("The condition did not become true in time.");
                await Task.Delay(20);
            }
        }
    }
}
