// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): Forms.Init registers the
// [assembly: Dependency] implementations of the loaded assemblies, and FormsAppCompatActivity.LoadApplication hands
// the application to the screen that shows it (the console screen sets Screen).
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
        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        /// <summary>Shows a loaded application; the console screen sets it. Null: nothing is shown.</summary>
        public static Action<FormsAppCompatActivity, object> Screen { get; set; }

        /// <summary>The application LoadApplication was given (a Xamarin.Forms Application, which the Forms stand-in
        /// doesn't hold yet, hence object).</summary>
        public object Application { get; private set; }

        protected void LoadApplication(object application)
        {
            Application = application;
            Screen?.Invoke(this, application);
        }
    }
}
