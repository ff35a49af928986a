// Stand-in for Xamarin.Forms' Device. The platform (Forms.Init on Android) sets PlatformServices; until then
// main-thread work runs at once on the caller's thread, one piece at a time, and timers run on the thread pool.
using System;
using System.Threading;

namespace Xamarin.Forms
{
    public enum TargetIdiom
    {
        Unsupported,
        Phone,
        Tablet,
        Desktop,
        TV,
        Watch
    }

    public interface IPlatformServices
    {
        string RuntimePlatform { get; }
        void BeginInvokeOnMainThread(Action action);
        void StartTimer(TimeSpan interval, Func<bool> callback);
        void OpenUriAction(Uri uri);
    }

    public static class Device
    {
        public const string iOS = "iOS";
        public const string Android = "Android";
        public const string UWP = "UWP";

        class DefaultPlatformServices : IPlatformServices
        {
            public string RuntimePlatform => Android;

            readonly object mainThread = new object();

            /// <summary>One piece of main-thread work at a time, as on the one main thread.</summary>
            public void BeginInvokeOnMainThread(Action action)
            {
                lock (mainThread)
                    action();
            }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ =>
                {
                    if (!callback())
                        timer.Dispose();
                }, null, interval, interval);
            }

            public void OpenUriAction(Uri uri)
            {
            }
        }

        public static IPlatformServices PlatformServices { get; set; } = new DefaultPlatformServices();

        public static string RuntimePlatform => PlatformServices.RuntimePlatform;

        public static TargetIdiom Idiom { get; set; } = TargetIdiom.Phone;

        public static void BeginInvokeOnMainThread(Action action) => PlatformServices.BeginInvokeOnMainThread(action);

        public static void StartTimer(TimeSpan interval, Func<bool> callback) => PlatformServices.StartTimer(interval, callback);

        public static void OpenUri(Uri uri) => PlatformServices.OpenUriAction(uri);

        /// <summary>Android's text sizes for the named sizes.</summary>
        public static double GetNamedSize(NamedSize size, Type targetElementType)
            => size == NamedSize.Micro ? 10 : size == NamedSize.Small ? 12 : size == NamedSize.Large ? 22 : size == NamedSize.Medium ? 17 : 14;
    }
}
