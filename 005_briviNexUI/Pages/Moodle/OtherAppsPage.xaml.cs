/*
 * Lists other Moodle apps; the download button hands its tap on to the view model's
 * NavigateToAppDownload.
 */
using System;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Moodle
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OtherAppsPage : BaseViewPage<MoodleMobileViewModel>
    {
        public OtherAppsPage()
        {
            InitializeComponent();
        }

        private void MoodleDownload_Clicked(object sender, EventArgs e)
        {
            ViewModel.NavigateToAppDownload();
        }
    }
}
