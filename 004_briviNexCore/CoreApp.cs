/*
 * Runs app lifecycle work: on start, App Center analytics and crash reporting begin, and a
 * background task clears the beacon cache and refreshes library data for logged-in users. Version
 * tracking then resets the update notice after a minor or major upgrade and requests push
 * registration on first launch of a version. Sleep and resume switch early exit of image-loading
 * tasks. AppContainer.Container must be set before OnStart.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using FFImageLoading;
using briviNex.Core.Data;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Pages;
using briviNex.Core.Services;
using briviNex.Core.ViewModels.Navigation;
using briviNex.Core.ViewModels.Patron;
using briviNex.Resources;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace briviNex.Core
{
    public static class CoreApp
    {
        public static void OnStart()
        {
            // Not awaited, so OnStart returns at once, and App Center logs only errors.
            Task.Run(() =>
            {
                AppCenter.Start("ios={ios-app-secret};" + "uwp={uwp-app-secret};" + "android={android-app-secret}",
                    typeof(Analytics), typeof(Crashes));
                AppCenter.LogLevel = Microsoft.AppCenter.LogLevel.Error;
            });

            Task.Run( async () =>
            {
                var beaconManager = AppContainer.Container.Resolve<IBLEBeaconManager>();
                // Awaited so the cache reset completes before library data is fetched.
                await beaconManager.ResetCache();

                if (AppSettings.IsLoggedIn)
                {
                    var libraryManager = AppContainer.Container.Resolve<ILibraryManager>();
                    await libraryManager.GetData();
                    AppSettings.LibraryNotificationsEnabled = false;
                }
            });

            // Track records this launch; call it before reading PreviousVersion or
            // IsFirstLaunchForCurrentVersion.
            VersionTracking.Track();
            if (IsAtLeastMinorUpdate(VersionTracking.PreviousVersion, VersionTracking.CurrentVersion) && VersionTracking.IsFirstLaunchForCurrentVersion)
            {
                AppSettings.UpdateNoticeReadForCurrentVersion = false;
            }

            if (VersionTracking.IsFirstLaunchForCurrentVersion && AppSettings.IsLoggedIn)
            {
                var pushNotification = DependencyService.Get<IPushNotificationRegistration>();
                pushNotification.RequestNewRegistration();
            }
        }

        public static bool IsAtLeastMinorUpdate(string previousVersion, string currentVersion)
        {

            // Stays true unless the current version has a nonzero third part and the same major
            // and minor as the previous one: 1.2.0 to 1.2.3 gives false, 1.2.3 to 1.3.0 gives
            // true.
            var result = true;
            var currentVersions = currentVersion?.Split('.');

            if (currentVersions != null && currentVersions.Length >= 3 && currentVersions[2] != "0")
            {

                var previousVersions = previousVersion?.Split('.');

                // Turns a one-part previous version into two parts, so "2" then "2.0.1" gives
                // false.
                if (previousVersions?.Length == 1)
                {
                    var tempVersions = new System.Collections.Generic.List<string>(previousVersions);
                    tempVersions.Add("0");

                    previousVersions = tempVersions.ToArray();
                }
                result = !(previousVersions != null && previousVersions[0] == currentVersions[0]) || !(previousVersions[1] == currentVersions[1]);
            }

            return result;
        }

        public static void OnSleep()
        {
            // Lets pending image tasks stop early while the app is asleep.
            ImageService.Instance.SetExitTasksEarly(true);
        }

        public static void OnResume()
        {
            ImageService.Instance.SetExitTasksEarly(false);
        }
    }
}
