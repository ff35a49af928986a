/*
 * Forgotten-password screen bound to a LoginViewModel, with two click handlers that each pass a
 * mailto or tel URI to the platform so the device opens a new email or a phone call.
 */
using System;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.SignIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgottenPasswordPage : BaseViewPage<LoginViewModel>
    {
        public ForgottenPasswordPage()
        {
            InitializeComponent();
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();
        }

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
		}

        public void EmailIT_Clicked(object sender, EventArgs e)
        {
            // The operating system chooses which installed app handles the URI scheme, so nothing
            // opens in this app itself.
            Device.OpenUri(new Uri("mailto:ithelpdesk@helpdesk.example"));
        }

        public void CallIT_Clicked(object sender, EventArgs e)
        {
            // The tel scheme opens the dialer with the number filled in rather than placing the
            // call directly.
            Device.OpenUri(new Uri("tel:01000000000"));
        }
    }
}
