/*
 * Help menu page whose button handlers send the user to different help destinations. The
 * constructor resolves a feature manager from the app container once and keeps it in a field. The
 * facilities-help handler asks that manager on each click whether to open an external site in the
 * system browser or push an in-app list page. The other handlers push pages directly, or log an
 * analytics event and then open a browser on the main thread.
 */
using System;
using System.Runtime.CompilerServices;
using Autofac;
using briviNex.Core;
using briviNex.Core.Interfaces;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Models.ViewModels;
using briviNex.UI.Pages.Help.FMhelp;
using briviNex.UI.Pages.Help.IAsk;
using briviNex.UI.Pages.Help.IT;
using briviNex.Core.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Browser = Xamarin.Essentials.Browser;

namespace briviNex.UI.Pages.Help
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HelpIndexPage : BaseViewPage<HelpViewModel>
    {
        private readonly IFeatureManager _featureManager;

        public HelpIndexPage()
        {
            InitializeComponent();

            using (var scope = AppContainer.Container.BeginLifetimeScope())
            {
                _featureManager = scope.Resolve<IFeatureManager>();
            }
        }

        public void IT_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ITHelpPage());
        }

        public void iAsk_Clicked(object sender, EventArgs e)
        {
            // Staff users get the staff info page; every other person type goes to the IAsk list
            // page.
            if (AppSettings.PersonType == UserType.Staff)
            {
                Navigation.PushAsync(new StaffInfoPage());
            }
            else
            {
                Navigation.PushAsync(new IAsk.ListPage());
            }
        }

        public async void FMhelp_Clicked(object sender, EventArgs e)
        {
            // The flag is queried on every click rather than once, so the route follows its
            // current value.
            bool isfeatureEnabled = await _featureManager.ShouldShowFeature("CAFM_HELP");

            if (isfeatureEnabled)
            {
                AnalyticsHelper.LogPageNavigation("FM Helpdesk 3rd Party");
                // The navigation event is logged before the external site opens in the browser.
                Device.BeginInvokeOnMainThread(async () => await Browser.OpenAsync("https://fm-helpdesk.example/ReachSSO", BrowserLaunchMode.SystemPreferred));
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () => await Navigation.PushAsync(new FMhelp.ListPage()));
            }
        }

        public async void Notify_Clicked(object sender, EventArgs e)
        {
            AnalyticsHelper.LogPageNavigation("Notify link clicked");
            // The event is logged before the browser launch is queued, whatever the outcome of
            // that launch.
            Device.BeginInvokeOnMainThread(async () => await Browser.OpenAsync("https://incident-reporting.example/", BrowserLaunchMode.SystemPreferred));
        }
    }
}
