/*
 * Reports the outcome of submitting an enquiry. While the page is on screen it listens for a
 * service result message and clears the loading flag. On error it shows an alert; on success it
 * clears both fields, refreshes the list page it was given, and pops itself.
 */
using System;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Models.General;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Help.IAsk
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateEnquiryPage
    {
        private ListPage _listPage;

        public CreateEnquiryPage(ListPage listPage)
        {
            InitializeComponent();

            _listPage = listPage;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Paired with the unsubscribe in OnDisappearing, so results are handled only while
            // this page is visible.
            MessagingCenter.Subscribe<ServiceResultMessage<IAskEnquiry>>(this, "uk.ac.melvorix.service.iaskpost", SubmitResult);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<ServiceResultMessage<IAskEnquiry>>(this, "uk.ac.melvorix.service.iaskpost");
        }

        private void SubmitResult(ServiceResultMessage<IAskEnquiry> obj)
        {
            // complete
            ViewModel.IsLoading = false;

            // On failure the fields keep their text, so the user can resubmit unchanged.
            if (obj.HasError)
            {
                // error
                DisplayAlert("Sorry", "There has been a problem submitting your enquiry. Please try again in a moment.", "OK");

                return;
            }

            DisplayAlert("Success", "Your enquiry has been submitted", "OK");
            Title.Text = "";
            Comment.Text = "";

            // Refreshed before popping, so the list is current when it reappears.
            _listPage.Refresh();

            Navigation.PopAsync();
        }

        public void CalliAsk_Clicked(object sender, EventArgs e)
        {
            // The tel URI hands the number to the device's dialler.
            Device.OpenUri(new Uri("tel:01214960000"));
        }
    }
}
