// Stand-in for Microsoft AppCenter (analytics and crash reporting, a sign-in-free cloud service): it starts, and the
// events and errors it is given are kept in memory, sent nowhere.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    public enum LogLevel
    {
        Verbose,
        Debug,
        Info,
        Warn,
        Error,
        Assert,
        None
    }

    public static class AppCenter
    {
        public static LogLevel LogLevel { get; set; } = LogLevel.Warn;

        public static bool Configured { get; private set; }

        public static void Start(string appSecret, params Type[] services) => Configured = true;
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        public static List<(string Name, IDictionary<string, string> Properties)> Events { get; } = new List<(string, IDictionary<string, string>)>();

        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            lock (Events)
                Events.Add((name, properties));
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
        public static List<Exception> Errors { get; } = new List<Exception>();

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            lock (Errors)
                Errors.Add(exception);
        }
    }
}
