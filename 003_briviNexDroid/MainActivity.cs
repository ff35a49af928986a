/*
 * Hosts the Xamarin.Forms app on Android: it initializes the forms, maps, imaging, barcode and
 * plugin libraries, loads the shared App, schedules the background refresh job and turns activity
 * lifecycle callbacks into MessagingCenter messages. Intents with EntityType and EntityId extras
 * are routed to the master page, whether they start the activity or arrive later, and permission
 * results go to each library that handles them.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using FFImageLoading.Forms.Droid;
using briviNex.Core.Helpers;
using briviNex.UI;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using SegmentedControl.Droid;
using Android.App.Job;

namespace briviNex.Droid
{
    [Activity(Label = "briviNex", Icon = "@mipmap/ic_launcher", RoundIcon = "@mipmap/ic_launcher_round", Theme = "@style/MainTheme", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);

            global::Xamarin.Forms.Forms.Init(this, bundle);
            CachedImageRenderer.Init(false);

            Xamarin.FormsMaps.Init(this, bundle);
            SegmentedControlRenderer.Init();

            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            Xamarin.Essentials.Platform.Init(this, bundle);
            CrossCurrentActivity.Current.Init(this, bundle);

            LoadApplication(new briviNex.UI.App());

            // Status bar colouring and JobScheduler both need API level 21, so on older devices
            // the background refresh job is never scheduled.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                this.Window.ClearFlags(WindowManagerFlags.TranslucentStatus);
                this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                this.Window.SetStatusBarColor(Android.Graphics.Color.ParseColor("#18334E"));
                this.StartBackgroundDataRefreshService();
            }

            // The launch intent goes through the same handler as later intents, so an activity
            // started with notice extras opens that notice.
            OnNewIntent(Intent);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            string entityType = intent.GetStringExtra("EntityType");
            string entityId = intent.GetStringExtra("EntityId");

            if (String.IsNullOrEmpty(entityType) || String.IsNullOrEmpty(entityId))
                return;

            // Only the "notice" type is acted on and other types are ignored; the cast throws if
            // the main page is not a MasterPage.
            if (entityType == "notice")
                ((UI.Pages.MasterPage)Xamarin.Forms.Application.Current.MainPage).NavigateToNotice(entityId);
        }

        protected override void OnStart()
        {
            base.OnStart();
            // The lifecycle name is the sender and "ApplicationEvent" is the message, so
            // subscribers tell events apart by the sender string.
            Xamarin.Forms.MessagingCenter.Send<string>("OnStart", "ApplicationEvent");
        }

        protected override void OnStop()
        {
            base.OnStop();
            Xamarin.Forms.MessagingCenter.Send<string>("OnStop", "ApplicationEvent");
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            Xamarin.Forms.MessagingCenter.Send<string>("OnRestart", "ApplicationEvent");
        }

        protected override void OnPause()
        {
            base.OnPause();
            Xamarin.Forms.MessagingCenter.Send<string>("OnPause", "ApplicationEvent");
        }

        void StartBackgroundDataRefreshService()
        {
            if (!AppSettings.InTestMode)
            {
                var serviceComponent = Java.Lang.Class.FromType(typeof(BackgroundService));
                var serviceToStart = new Android.Content.ComponentName(this.BaseContext, serviceComponent);

                // Scheduling with job id 10 replaces any pending job with that id. Latency and
                // deadline are both 3,600,000 ms (one hour), and once that deadline passes the job
                // runs even if the unmetered network requirement is not met. It is persisted
                // across reboots.
                var offineDataRefreshJob = new JobInfo.Builder(10, serviceToStart)
                                          .SetMinimumLatency(3600000)
                                          .SetOverrideDeadline(3600000)
                                          .SetPersisted(true)
                                          .SetRequiredNetworkType(NetworkType.Unmetered)
                                          .Build();

                // "jobscheduler" is the system service name for JobScheduler.
                JobScheduler jobScheduler = (JobScheduler)GetSystemService("jobscheduler");
                jobScheduler.Schedule(offineDataRefreshJob);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Every library that may have asked for permissions gets the result before the base
            // handler runs.
            ZXing.Net.Mobile.Android.PermissionsHandler.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }

    [Preserve]
    public static class LinkerPreserve
    {
        /// <summary>
        /// Naming the Akavache SQLite blob cache type here gives the linker a static reference, so
        /// it keeps that type; the constructor throws if the class is ever initialized.
        /// </summary>
        static LinkerPreserve()
        {
            throw new Exception(typeof(Akavache.Sqlite3.SQLitePersistentBlobCache).FullName);
        }
    }


    /// <summary>
    /// The Xamarin linker recognizes PreserveAttribute by name, so this empty attribute is enough
    /// to keep LinkerPreserve.
    /// </summary>
    public class PreserveAttribute : System.Attribute
    {

    }
}
