using briviNex.Core.Models.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.DPA
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DPAPolicyPage : BaseViewPage<DPAPolicyViewModel>
    {
        public DPAPolicyPage()
        {
            InitializeComponent();
            WebView.Navigating += (s, e) =>
            {
                if (e.Url.StartsWith("http://action-"))
                {
                    HandlePolicyAction(e.Url);
                    // Cancelling keeps the web view from trying to load the made-up action
                    // address.
                    e.Cancel = true;
                }
                else if (e.Url.StartsWith("http") || e.Url.StartsWith("mailto"))
                {
                    try
                    {
                        var uri = new Uri(e.Url);
                        Device.OpenUri(uri);
                    }
                    catch (Exception) { }
                    // Navigation is cancelled even when the URL fails to parse, so the policy
                    // stays shown.
                    e.Cancel = true;
                }
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The typeof check skips the call when the page defines no reset function.
            WebView.Eval("if (typeof reset === 'function') { reset(); }");
        }

        private void HandlePolicyAction(string url)
        {
            if (url.StartsWith("http://action-accept"))
            {
                ViewModel.AcceptPolicy();
            }
            else
            {
                ViewModel.DeclinePolicy();
            }
        }
    }
}
