// Stand-in for Mono.Android's Android.App and Android.App.Job (activities, services, the application context,
// alarms, notifications, dialogs, the job scheduler): plain objects with no system behind them. An alarm sends its
// pending intent at its time while the program runs (a broadcast reaches its receiver class), and a job starts its
// service once its latency has passed; a notification is one console line; channels and dialogs are accepted and
// dropped; the manifest attributes are only read by the build.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        public static Context Context { get; } = new Application();

        public override Context ApplicationContext => this;
    }

    public abstract class Service : ContextWrapper
    {
        protected Service()
        {
        }

        protected Service(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract IBinder OnBind(Intent intent);
    }

    public class Activity : ContextWrapper
    {
        public Intent Intent { get; set; } = new Intent();

        public Android.Views.Window Window { get; } = new Android.Views.Window();

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected internal virtual void OnStart()
        {
        }

        protected internal virtual void OnRestart()
        {
        }

        protected internal virtual void OnResume()
        {
        }

        protected internal virtual void OnPause()
        {
        }

        protected internal virtual void OnStop()
        {
        }

        protected internal virtual void OnNewIntent(Intent intent)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }
    }

    /// <summary>
    /// What Android does to an activity: the host program calls its lifecycle through this, as the system would.
    /// </summary>
    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.OnCreate(icicle);

        public void CallActivityOnStart(Activity activity) => activity.OnStart();

        public void CallActivityOnResume(Activity activity) => activity.OnResume();

        public void CallActivityOnPause(Activity activity) => activity.OnPause();

        public void CallActivityOnStop(Activity activity) => activity.OnStop();

        /// <summary>What Android does when the user taps a notification whose intent names the running activity.</summary>
        public void CallActivityOnNewIntent(Activity activity, Intent intent) => activity.OnNewIntent(intent);
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 1073741824,
        UpdateCurrent = 134217728
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        readonly Intent intent;
        readonly bool broadcast;

        PendingIntent(Intent intent, bool broadcast)
        {
            this.intent = intent;
            this.broadcast = broadcast;
        }

        /// <summary>
        /// The key is only the receiver or activity class and the action, so two pending intents
        /// that differ only in request code share one alarm here, and the flags are ignored;
        /// Android treats a different request code as a different pending intent.
        /// </summary>
        internal string Key => intent.ComponentType?.FullName + "|" + intent.Action;

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent, false);

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent, true);

        /// <summary>Delivers a broadcast to the receiver class its intent names; an activity has no screen to start on.</summary>
        public void Send()
        {
            if (broadcast && intent.ComponentType != null && Activator.CreateInstance(intent.ComponentType) is BroadcastReceiver receiver)
                receiver.OnReceive(Application.Context, intent);
        }
    }

    public enum AlarmType
    {
        RtcWakeup = 0
    }

    /// <summary>Sends a pending intent at its time (milliseconds since 1970, UTC) while the program runs.</summary>
    public class AlarmManager : Java.Lang.Object
    {
        static readonly Dictionary<string, Timer> alarms = new Dictionary<string, Timer>();

        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
        {
            Cancel(operation);
            var due = Math.Max(0, triggerAtMillis - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            lock (alarms)
                alarms[operation.Key] = new Timer(_ =>
                {
                    // The broadcast reaches its receiver on a thread-pool timer thread, unlike
                    // Android, which calls a receiver's OnReceive on the main thread.
                    Cancel(operation);
                    operation.Send();
                }, null, due, Timeout.Infinite);
        }

        public void Cancel(PendingIntent operation)
        {
            lock (alarms)
                if (alarms.Remove(operation.Key, out var timer))
                    timer.Dispose();
        }
    }

    public class Notification : Java.Lang.Object
    {
        public Bundle Extras { get; set; } = new Bundle();
    }

    public enum NotificationImportance
    {
        Default = 3,
        High = 4
    }

    public sealed class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        public static NotificationManager FromContext(Context context) => new NotificationManager();

        public void CreateNotificationChannel(NotificationChannel channel)
        {
        }

        /// <summary>
        /// The id is ignored, so a second Notify with the same id prints another line rather than
        /// replacing the first notification, as Android does.
        /// </summary>
        public void Notify(int id, Notification notification)
        {
            Console.WriteLine($"[notification] {notification.Extras.GetString("android.title")}: {notification.Extras.GetString("android.text")}");
        }
    }

    public class Dialog : Java.Lang.Object
    {
        public void Show()
        {
        }
    }

    public class AlertDialog : Dialog
    {
        public class Builder : Java.Lang.Object
        {
            public Builder(Context context)
            {
            }

            public Builder SetMessage(string message) => this;

            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => this;

            public AlertDialog Create() => new AlertDialog();
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Icon { get; set; }

        public string RoundIcon { get; set; }

        public string Theme { get; set; }

        public bool MainLauncher { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }

        public bool Exported { get; set; }

        public string Permission { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }

        public bool Exported { get; set; }

        public string Label { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
    }
}

namespace Android.App.Job
{
    public enum NetworkType
    {
        Unmetered = 2
    }

    public sealed class JobParameters : Java.Lang.Object
    {
        internal JobParameters(JobInfo job, int backoffAttempts)
        {
            Job = job;
            BackoffAttempts = backoffAttempts;
        }

        internal JobInfo Job { get; }

        internal int BackoffAttempts { get; }
    }

    public sealed class JobInfo : Java.Lang.Object
    {
        JobInfo(int id, Type service, long minLatencyMillis)
        {
            Id = id;
            Service = service;
            MinLatencyMillis = minLatencyMillis;
        }

        internal int Id { get; }

        internal Type Service { get; }

        internal long MinLatencyMillis { get; }

        public sealed class Builder : Java.Lang.Object
        {
            readonly int jobId;
            readonly ComponentName jobService;
            long minLatencyMillis;

            public Builder(int jobId, ComponentName jobService)
            {
                this.jobId = jobId;
                this.jobService = jobService;
            }

            public Builder SetMinimumLatency(long minLatencyMillis)
            {
                this.minLatencyMillis = minLatencyMillis;
                return this;
            }

            public Builder SetOverrideDeadline(long maxExecutionDelayMillis) => this;

            public Builder SetPersisted(bool isPersisted) => this;

            /// <summary>
            /// The required network type is dropped, so the job starts once its latency has passed
            /// whatever the network; Android holds such a job until that kind of network is
            /// available.
            /// </summary>
            public Builder SetRequiredNetworkType(NetworkType networkType) => this;

            public JobInfo Build() => new JobInfo(jobId, jobService.Type, minLatencyMillis);
        }
    }

    /// <summary>Keeps each job by its id (scheduled again, the new one replaces it) and starts its service once its latency has passed, while the program runs.</summary>
    public class JobScheduler : Java.Lang.Object
    {
        static readonly Dictionary<int, Timer> jobs = new Dictionary<int, Timer>();

        public int Schedule(JobInfo job)
        {
            Start(new JobParameters(job, 0), job.MinLatencyMillis);
            return 1;
        }

        internal static void Start(JobParameters job, long dueMillis)
        {
            lock (jobs)
            {
                if (jobs.Remove(job.Job.Id, out var kept))
                    kept.Dispose();
                // OnStartJob runs on a thread-pool timer thread, on a new service instance each
                // time, and OnStopJob is never called; Android calls both on the main thread.
                jobs[job.Job.Id] = new Timer(_ => ((JobService)Activator.CreateInstance(job.Job.Service)).OnStartJob(job), null, dueMillis, Timeout.Infinite);
            }
        }
    }

    public abstract class JobService : Service
    {
        public sealed override IBinder OnBind(Intent intent) => null;

        public abstract bool OnStartJob(JobParameters @params);

        public abstract bool OnStopJob(JobParameters @params);

        /// <summary>A job that asks to be rescheduled runs again after its back-off: 30 s, doubled each time, at most 5 hours.</summary>
        public void JobFinished(JobParameters @params, bool wantsReschedule)
        {
            if (wantsReschedule)
                JobScheduler.Start(new JobParameters(@params.Job, @params.BackoffAttempts + 1), Math.Min(30000L << @params.BackoffAttempts, 18000000L));
        }
    }
}
