/*
 * Login screen bound to LoginViewModel through BaseViewPage; its one click handler pushes a new
 * ForgottenPasswordPage onto the navigation stack.
 */
using System;

using briviNex.Core.Models.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.SignIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : BaseViewPage<LoginViewModel>
    {
        public LoginPage()
        {
            // Builds the controls declared in the page's XAML.
            InitializeComponent();
        }

        public void ForgottenPassword_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ForgottenPasswordPage());
        }
    }
}
