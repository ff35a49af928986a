// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): Forms.Init registers the
// [assembly: Dependency] implementations of the loaded assemblies, and FormsAppCompatActivity.LoadApplication hands
// the application to the console screen that shows it; the activity's start and stop start, resume and put it to sleep.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Forms
{
    public static class Forms
    {
        [Obsolete("Context is obsolete as of version 2.5. Please use a local context instead.")]
        public static Context Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            var assemblies = AppDomain.CurrentDomain.GetAssemblies().Append(activity.GetType().Assembly).Distinct().ToArray();
            DependencyService.Initialize(assemblies);
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        Application application;
        bool started;

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        /// <summary>Where the screen prints: standard output unless the host says otherwise.</summary>
        public static System.IO.TextWriter Output { get; set; } = Console.Out;

        /// <summary>The phone's screen and touch, showing the loaded application.</summary>
        public Screen Screen { get; private set; }

        protected void LoadApplication(Application application)
        {
            this.application = application;
            Screen = new Screen(application, Output);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (started)
                application?.SendResume();
            else
                application?.SendStart();
            started = true;
        }

        protected override void OnStop()
        {
            base.OnStop();
            application?.SendSleep();
        }
    }
}
