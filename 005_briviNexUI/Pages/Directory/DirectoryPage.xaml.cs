/*
 * Runs the directory screen: a button opens the search page, tapping a contact opens that person's
 * profile page, and tapping a faculty or department entry passes its contact point to one shared
 * handler. That handler opens a telephone, email or web link, chosen by the entry's title.
 */
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Directory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DirectoryPage : BaseViewPage<DirectoryViewModel>
    {
        public DirectoryPage()
        {
            InitializeComponent();
        }
        private async void SearchDirectory_Button_Clicked(object sender, System.EventArgs eventArgs)
        {
            await Navigation.PushAsync(new DirectorySearchPage());
        }
        private void MyContactsListView_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            var item = e.Item as UserProfile;
            ((ListView)sender).SelectedItem = null;

            Navigation.PushAsync(new DirectoryProfilePage(item));
        }

        void Faculties_Tapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            HandleContactTap(e.Item as ContactPoint);
        }

        void Departments_Tapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            HandleContactTap(e.Item as ContactPoint);
        }

        /// <summary>
        /// The faculty and department lists both use this method. Title picks the link type, and
        /// Value gets that scheme prefixed unless it already starts with it. For example,
        /// "Telephone" with "0123" opens "tel:0123". Titles other than the three listed do nothing.
        /// </summary>
        void HandleContactTap(ContactPoint Contact)
        {
            switch (Contact.Title)
            {
                case "Telephone":
                    if (!Contact.Value.StartsWith("tel"))
                    {
                        Device.OpenUri(new System.Uri("tel:" + Contact.Value));
                    }
                    else
                    {
                        Device.OpenUri(new System.Uri(Contact.Value));
                    }
                    break;
                case "Email":
                    if (!Contact.Value.StartsWith("mailto"))
                    {
                        Device.OpenUri(new System.Uri("mailto:" + Contact.Value));
                    }
                    else
                    {
                        Device.OpenUri(new System.Uri(Contact.Value));
                    }
                    break;
                case "Web":
                    // Values starting with "https" also match this test, so they open unchanged.
                    if (!Contact.Value.StartsWith("http"))
                    {
                        Device.OpenUri(new System.Uri("http:" + Contact.Value));
                    }
                    else
                    {
                        Device.OpenUri(new System.Uri(Contact.Value));
                    }
                    break;
            }

        }
    }
}
