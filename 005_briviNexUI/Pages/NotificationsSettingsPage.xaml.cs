/*
 * Relays a switch's Toggled event, wired in the compiled XAML, to the page's notification settings
 * view model.
 */
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationsSettingsPage : BaseViewPage<NotificationSettingsViewModel>
    {
        public NotificationsSettingsPage()
        {
            InitializeComponent();
        }

        void ChannelNotificationToggled(object sender, ToggledEventArgs e)
        {
            // The new on/off value in e is not passed on; the call carries no state.
            ViewModel.NotificationChannelSettingToggled();
        }
    }
}
