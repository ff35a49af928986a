/*
 * Starts Android activities from the application context. That context is not an activity, so
 * every intent here adds NewTask, which Android requires before it will start an activity from
 * such a context. OpenAppStore passes its argument to DeepLinkToApp unchanged and drops the bool
 * it returns. All three methods do their work synchronously and return tasks that are already
 * complete.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using briviNex.Core.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(briviNex.Droid.Helpers.AppLinker))]

namespace briviNex.Droid.Helpers
{
    /// <summary>
    /// Opens other apps: a store page or a link in the app that handles it, and this app's notification settings.
    /// </summary>
    public class AppLinker : IAppLinker
    {
        public Task OpenAppStore(string app)
        {
            DeepLinkToApp(app);
            return Task.CompletedTask;
        }

        public Task<bool> DeepLinkToApp(string uri)
        {
            try
            {
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri));
                intent.AddFlags(ActivityFlags.NewTask);
                global::Android.App.Application.Context.StartActivity(intent);
                return Task.FromResult(true);
            }
            catch (Exception)
            {
                // Any exception while parsing the URI or starting the activity, such as no
                // installed app handling the link, is turned into false.
                return Task.FromResult(false);
            }
        }

        public Task DeepLinkToNotifications()
        {
            var context = global::Android.App.Application.Context;
            var intent = new Intent("android.settings.APP_NOTIFICATION_SETTINGS");
            intent.PutExtra("android.provider.extra.APP_PACKAGE", context.PackageName);
            intent.AddFlags(ActivityFlags.NewTask);
            context.StartActivity(intent);
            return Task.CompletedTask;
        }
    }
}
