/*
 * Code-behind for the settings screen that answers taps by opening the policy pages outside the
 * app and routing notification settings by platform. Android 8 and later go to a platform deep
 * link, and every other device gets an in-app page.
 */
using System;
using System.Runtime.CompilerServices;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : BaseViewPage<SettingsViewModel>
    {
        public SettingsPage()
        {
            InitializeComponent();
        }
        private async void Terms_Tapped(object sender, EventArgs e)
        {
            // Device.OpenUri passes the address to the operating system, so the page opens outside
            // the app.
            Device.OpenUri(new Uri("http://www.campus.example/about-us/corporate-information/policies-and-procedures/terms-of-use"));
        }

        private async void Privacy_Tapped(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("http://www.campus.example/about-us/corporate-information/policies-and-procedures/privacy-policy"));
        }


        private async void NotificationSettings_Tapped(object sender, EventArgs e)
        {
            // For example, Android 9 has Major 9, so it takes the deep link. Android 7.1 and any
            // iOS version fall through to the in-app page.
            if (DeviceInfo.Platform == DevicePlatform.Android && DeviceInfo.Version.Major >= 8)
            {
                // DependencyService resolves IAppLinker at tap time, so each platform project must
                // register an implementation.
                await DependencyService.Get<IAppLinker>().DeepLinkToNotifications();
            }
            else
            {
                // The page is pushed onto this page's own navigation stack.
                await Navigation.PushAsync(new NotificationsSettingsPage());
            }
        }

    }
}
