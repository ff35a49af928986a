/*
 * Displays a web view page titled "PC Finder" and, each time it appears, hands its XAML-declared
 * WebView control to the bound view model.
 */
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.PcFinder
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PcFinderPage : BaseViewPage<PcFinderPageViewModel>
    {
        public PcFinderPage()
        {
            InitializeComponent();
            Title = "PC Finder";
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so the view model gets the control again after navigating
            // back to this page.
            ViewModel.WebView = WebView;
        }
    }
}
