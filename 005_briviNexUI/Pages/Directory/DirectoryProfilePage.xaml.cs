/*
 * Shows one directory entry's profile and hands its contact actions to the device. The constructor
 * loads the given profile into the view model and intercepts link clicks in the role web view so
 * that web and mail links open outside the page. The email and phone taps build mailto and tel
 * URIs, and when the phone text holds several numbers the user picks one first. The add and remove
 * contact taps both ask for confirmation and then call the same view model method.
 */
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.ViewModels;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Directory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DirectoryProfilePage : BaseViewPage<DirectoryProfileViewModel>
    {
        /// <summary>
        /// Public constructor
        /// </summary>
        public DirectoryProfilePage(UserProfile profile)
        {
            InitializeComponent();

            // The profile goes straight to the view model, and the page keeps no reference of its
            // own.
            ViewModel.LoadData(profile);

            MyRoleWebView.Navigating += (s, e) => {
                // Only URLs starting with "http" (which also covers "https") or "mailto" are taken
                // over; any other URL keeps loading inside the web view.
                if (e.Url.StartsWith("http") || e.Url.StartsWith("mailto"))
                {
                    try
                    {
                        Uri uri = new Uri(e.Url);
                        Device.OpenUri(uri);
                    }
                    catch (Exception)
                    { }

                    // Cancel is set even when the URI fails to parse, so such a link neither opens
                    // externally nor loads in the web view.
                    e.Cancel = true;
                }
            };
        }

        private async void Email_Tapped(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri($"mailto:{Email.Text.Replace(" ", "")}"));
        }
        private async void Phone_Tapped(object sender, EventArgs e)
        {
            var numbers = PhoneNumberHelper.ProcessDirectoryNumbers(Phone.Text);
            // When the helper returns no numbers, neither branch runs and the tap does nothing.
            if (numbers.Count == 1)
            {
                Device.OpenUri(new Uri($"tel:{numbers.First()}"));
            }
            //Show a options dialog if their is more than one phone number
            else if (numbers.Count > 1)
            {
                var selectedNumber = await DisplayActionSheet("Select number to call...", "Cancel", null, numbers.ToArray());

                // Pressing Cancel returns the button text, and dismissing the sheet can return
                // null; in both cases nothing is dialled.
                if (selectedNumber == "Cancel" || selectedNumber == null) return; 
                Device.OpenUri(new Uri($"tel:{selectedNumber}"));
           
            }
        }
        private async void AddContact_Tapped(object sender, EventArgs e)
        {
            bool answer = await DisplayAlert("Add Contact", "Add this person to your contacts?", "Yes", "No");
            if (answer)
            {
                // Add and remove both call this one method, so what it does depends on the view
                // model's state rather than on which handler fired.
                ViewModel.AddRemoveContact();
            }
        }
        private async void RemoveContact_Tapped(object sender, EventArgs e)
        {
            bool answer = await DisplayAlert("Remove Contact", "Remove this person from your contacts?", "Yes", "No");
            if (answer)
            {
                ViewModel.AddRemoveContact();
            }
        }
    }
}
