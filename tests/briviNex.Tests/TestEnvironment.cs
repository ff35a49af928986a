using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Xunit;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: briviNex.Tests.ForgetSubscribers]

namespace briviNex.Tests
{
    /// <summary>
    /// Points the app's data folder (preferences, cache) at a fresh temporary folder for the test run, and makes the
    /// program the entry assembly.
    /// </summary>
    static class TestEnvironment
    {
        [ModuleInitializer]
        internal static void Init()
        {
            // A folder unique to each run, so preferences from earlier runs are never read.
            var folder = Path.Combine(Path.GetTempPath(), "brivinex-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Set before any test code runs, so the app finds its data folder from the start.
            Environment.SetEnvironmentVariable("BRIVINEX_DATA", folder);
            // The app's version is the program's own, as on a phone, not the test host's.
            Assembly.SetEntryAssembly(typeof(briviNex.Droid.MainActivity).Assembly);
        }

        /// <summary>Waits for a condition that background work makes true.</summary>
        public static async Task Until(Func<bool> condition, int seconds = 10)
        {
            // The condition is checked before the deadline, so a condition that is already true
            // returns at once. Otherwise it polls every 20 ms.
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                    throw new TimeoutException("The condition did not become true in time.");
                await Task.Delay(20);
            }
        }
    }

    /// <summary>
    /// Each test starts the app anew: what earlier tests' apps subscribed to the messaging centre no longer answers,
    /// as in a phone that runs one app.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Method)]
    sealed class ForgetSubscribersAttribute : BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest)
        {
            // Reads MessagingCenter's private static field. If that field is renamed, GetValue
            // fails and every test fails here. Tests run one at a time, so clearing it before each
            // one is enough.
            var subscriptions = (IDictionary)typeof(Xamarin.Forms.MessagingCenter).GetField("subscriptions", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            lock (subscriptions)
                subscriptions.Clear();
        }
    }
}
