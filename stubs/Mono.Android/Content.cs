// Stand-in for Mono.Android's Android.Content and Android.Content.PM (contexts, intents, the package manager):
// an intent keeps what is put in it; the package manager reports a camera (ZXing's scanner view stands in for what it
// sees), no other hardware feature and no app to open a file; an activity started is one console line (the screen in
// example/) naming its action, data and extras; system services are plain objects that accept calls and do nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.App.Job;
using Android.Content.PM;
using Android.Runtime;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string JobSchedulerService = "jobscheduler";
        public const string LocationService = "location";
        public const string NotificationService = "notification";

        protected Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public virtual Context ApplicationContext => Application.Context;

        public virtual PackageManager PackageManager => PackageManager.Instance;

        /// <summary>
        /// Gives the running program's friendly name. On Android this is the app's package name
        /// from its manifest.
        /// </summary>
        public virtual string PackageName => AppDomain.CurrentDomain.FriendlyName;

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case AlarmService:
                    return new AlarmManager();
                case LocationService:
                    return new Android.Locations.LocationManager();
                case NotificationService:
                    return new NotificationManager();
                case JobSchedulerService:
                    return new JobScheduler();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Always returns false and never calls the connection back. On Android, binding returns
        /// true when the service can be bound, and the connection is later told the service is
        /// connected.
        /// </summary>
        public virtual bool BindService(Intent service, IServiceConnection conn, [GeneratedEnum] Bind flags) => false;

        public virtual void UnbindService(IServiceConnection conn)
        {
        }

        public virtual void StartActivity(Intent intent)
        {
            Console.WriteLine($"[activity] {intent.Action}{(intent.Data == null ? "" : " " + intent.Data)}{string.Concat(intent.extras.Select(e => $" {e.Key}={e.Value}"))}");
        }

        public virtual void GrantUriPermission(string toPackage, Android.Net.Uri uri, [GeneratedEnum] ActivityFlags modeFlags)
        {
        }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Always the application context, not the context this wrapper was given. On Android,
        /// BaseContext is the context the wrapper was built around.
        /// </summary>
        public Context BaseContext => Application.Context;
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public interface IServiceConnection : IJavaObject
    {
    }

    [Flags]
    public enum Bind
    {
        AutoCreate = 1
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 1,
        GrantPrefixUriPermission = 128,
        ClearTask = 32768,
        NewTask = 268435456,
        SingleTop = 536870912,
        NoHistory = 1073741824
    }

    public class DialogClickEventArgs : EventArgs
    {
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context pkg, Java.Lang.Class cls)
        {
            Type = cls.Type;
        }

        internal Type Type { get; }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";

        internal readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        public string Action { get; private set; }

        public Android.Net.Uri Data { get; private set; }

        public string Type { get; private set; }

        internal Type ComponentType { get; }

        public ActivityFlags Flags { get; private set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value : null;
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    [Flags]
    public enum PackageInfoFlags
    {
        MatchDefaultOnly = 65536
    }

    public class ActivityInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
    }

    public class ResolveInfo : Java.Lang.Object
    {
        public ActivityInfo ActivityInfo { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        public const string FeatureCamera = "android.hardware.camera";

        internal static PackageManager Instance { get; } = new PackageManager();

        public bool HasSystemFeature(string name) => name == FeatureCamera;

        /// <summary>
        /// Returns a MAIN intent for any package name, even one that is not installed. Android
        /// returns null when the package has no launchable activity.
        /// </summary>
        public Intent GetLaunchIntentForPackage(string packageName) => new Intent(Intent.ActionMain);

        public IList<ResolveInfo> QueryIntentActivities(Intent intent, [GeneratedEnum] PackageInfoFlags flags) => new List<ResolveInfo>();
    }
}
