/*
 * Writes the version that VersionTracking reports for the running app into the page's "What's new"
 * heading.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReleaseNotesPage : ContentPage
    {
        public ReleaseNotesPage()
        {
            InitializeComponent();

            VersionLabel.Text = "What's new in briviNex " + VersionTracking.CurrentVersion;
        }
    }
}
