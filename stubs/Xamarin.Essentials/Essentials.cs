// Stand-in for Xamarin.Essentials: the app data folder (BRIVINEX_DATA points it elsewhere), Preferences kept in
// a JSON file there, VersionTracking for real, an Android 10 phone (BRIVINEX_ANDROID_VERSION names another), a
// browser that hands its page to the phone's screen (as Device.OpenUri does) and a vibration motor that does nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string AppDataDirectory
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("BRIVINEX_DATA");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "briviNex");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }

    public static class Preferences
    {
        static readonly object gate = new object();

        static string FilePath => Path.Combine(FileSystem.AppDataDirectory, "preferences.json");

        static string loadedPath;
        static Dictionary<string, string> values;

        /// <summary>The preferences, read from their file once per data folder and kept in memory, as Android keeps them.</summary>
        static Dictionary<string, string> Load()
        {
            var path = FilePath;
            if (path != loadedPath)
            {
                values = File.Exists(path)
                    ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                    : new Dictionary<string, string>();
                loadedPath = path;
            }
            return values;
        }

        static string Read(string key)
        {
            lock (gate)
                return Load().TryGetValue(key, out var value) ? value : null;
        }

        static void Write(string key, string value)
        {
            lock (gate)
            {
                var all = Load();
                if (value == null)
                    all.Remove(key);
                else
                    all[key] = value;
                File.WriteAllText(FilePath, JsonSerializer.Serialize(all));
            }
        }

        public static bool ContainsKey(string key) => Read(key) != null;

        public static void Remove(string key) => Write(key, null);

        public static void Clear()
        {
            lock (gate)
            {
                File.Delete(FilePath);
                loadedPath = null;
            }
        }

        public static string Get(string key, string defaultValue) => Read(key) ?? defaultValue;

        public static bool Get(string key, bool defaultValue) => Read(key) is string v ? bool.Parse(v) : defaultValue;

        public static int Get(string key, int defaultValue) => Read(key) is string v ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static long Get(string key, long defaultValue) => Read(key) is string v ? long.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static double Get(string key, double defaultValue) => Read(key) is string v ? double.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static DateTime Get(string key, DateTime defaultValue) => Read(key) is string v ? DateTime.FromBinary(long.Parse(v, CultureInfo.InvariantCulture)) : defaultValue;

        public static void Set(string key, string value) => Write(key, value);

        public static void Set(string key, bool value) => Write(key, value.ToString());

        public static void Set(string key, int value) => Write(key, value.ToString(CultureInfo.InvariantCulture));

        public static void Set(string key, long value) => Write(key, value.ToString(CultureInfo.InvariantCulture));

        public static void Set(string key, double value) => Write(key, value.ToString("R", CultureInfo.InvariantCulture));

        public static void Set(string key, DateTime value) => Write(key, value.ToBinary().ToString(CultureInfo.InvariantCulture));
    }

    public static class AppInfo
    {
        /// <summary>The running program's version: the entry assembly's, as the package's version is on a phone.</summary>
        public static string VersionString
        {
            get
            {
                var assembly = Assembly.GetEntryAssembly();
                var version = assembly?.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion?.Split('+')[0];
                // Falls back to "1.0.0" when the entry assembly has no version, a fixed value that
                // the phone's package never gives.
                return version ?? assembly?.GetName().Version?.ToString(3) ?? "1.0.0";
            }
        }
    }

    public static class VersionTracking
    {
        const string versionsKey = "VersionTracking.Versions";
        static List<string> versions;
        static bool isFirstLaunchForCurrentVersion;

        public static void Track()
        {
            if (versions != null)
                return;
            versions = Preferences.Get(versionsKey, "").Split('|', StringSplitOptions.RemoveEmptyEntries).ToList();
            isFirstLaunchForCurrentVersion = !versions.Contains(CurrentVersion);
            if (isFirstLaunchForCurrentVersion)
            {
                versions.Add(CurrentVersion);
                Preferences.Set(versionsKey, string.Join("|", versions));
            }
        }

        public static string CurrentVersion => AppInfo.VersionString;

        public static string PreviousVersion
        {
            get
            {
                Track();
                var index = versions.LastIndexOf(CurrentVersion);
                return index > 0 ? versions[index - 1] : null;
            }
        }

        public static bool IsFirstLaunchForCurrentVersion
        {
            get
            {
                Track();
                return isFirstLaunchForCurrentVersion;
            }
        }
    }

    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External
    }

    /// <summary>There is no browser: the page goes to the phone, as Xamarin.Forms' Device.OpenUri sends it (the screen shows it).</summary>
    public static class Browser
    {
        /// <summary>
        /// The launch mode is ignored here; in Xamarin.Essentials, SystemPreferred opens the page
        /// in an in-app browser tab and External hands it to the browser app.
        /// </summary>
        public static System.Threading.Tasks.Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Xamarin.Forms.Device.OpenUri(new Uri(uri));
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Only Android and iOS are defined here, while Xamarin.Essentials also defines others, such as
    /// UWP and Unknown; a default value has a null name, so ToString gives null.
    /// </summary>
    public struct DevicePlatform
    {
        readonly string name;

        DevicePlatform(string name)
        {
            this.name = name;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public static bool operator ==(DevicePlatform a, DevicePlatform b) => a.name == b.name;

        public static bool operator !=(DevicePlatform a, DevicePlatform b) => a.name != b.name;

        public override bool Equals(object obj) => obj is DevicePlatform other && other.name == name;

        public override int GetHashCode() => name?.GetHashCode() ?? 0;

        public override string ToString() => name;
    }

    /// <summary>The device is an Android 10 phone.</summary>
    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;
        /// <summary>
        /// Version.Parse needs at least a major and a minor part, so a BRIVINEX_ANDROID_VERSION of
        /// "11" throws where "11.0" works; Xamarin.Essentials reports the phone's own OS version
        /// instead.
        /// </summary>
        public static Version Version => Version.Parse(Environment.GetEnvironmentVariable("BRIVINEX_ANDROID_VERSION") ?? "10.0");
    }

    public static class Vibration
    {
        /// <summary>The phone's motor: there is none here.</summary>
        public static void Vibrate(TimeSpan duration)
        {
        }
    }
}
