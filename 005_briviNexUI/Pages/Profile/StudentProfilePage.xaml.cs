/*
 * Shows the user's profile and opens the platform's mail client or browser from tapped entries.
 */
using System;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class StudentProfilePage : BaseViewPage<UserProfileViewModel>
    {
        public StudentProfilePage()
        {
            InitializeComponent();
        }

        private void Email_OnItemTapped(object sender, EventArgs e)
        {
            string data = ViewModel.UserProfile.Email;

            // The profile email becomes the address of a mailto URI.
            Device.OpenUri(new Uri($"mailto:{data}"));
        }
        private void MyLinks_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Items in the links list are expected to be Link entities.
            Link link = e.Item as Link;

            // The Uri constructor needs the stored Url to be an absolute URI string.
            Device.OpenUri(new Uri(link.Url));
        }
    }
}
