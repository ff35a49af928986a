/*
 * Shows the directory search page; tapping a list row clears the list's selection and opens a
 * profile page for the tapped user.
 */
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Directory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DirectorySearchPage : BaseViewPage<DirectorySearchViewModel>
    {
        public DirectorySearchPage()
        {
            InitializeComponent();
        }
        private void DirectoryListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // The `as` cast yields null when the tapped item is not a UserProfile, and that null
            // is still passed to the profile page.
            var selectedItem = e.Item as UserProfile;
            ((ListView)sender).SelectedItem = null;
            Navigation.PushAsync(new DirectoryProfilePage(selectedItem));
        }
    }
}
