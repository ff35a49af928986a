/*
 * Submits an FM helpdesk enquiry. While the page is shown, it loads cached form data and listens
 * for the post-result message. On a result, it ends the loading state and alerts the user. On
 * success, it also clears the description, refreshes the list page it came from and navigates
 * back.
 */
using briviNex.Core.Models.General;
using briviNex.Core.Models.Entities.Help;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Help.FMhelp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RaiseEnquiryPage : BaseViewPage<Core.Models.ViewModels.FMHelpdeskFormViewModel>
    {
        /// <summary>
        /// Refreshed after a successful submit so the list can show the new enquiry.
        /// </summary>
        private ListPage _listPage;

        public RaiseEnquiryPage(ListPage listPage)
        {
            InitializeComponent();
            _listPage = listPage;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            ViewModel.LoadCachedData();

            MessagingCenter.Subscribe<ServiceResultMessage<CreateFMHelpdeskEnquiry>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskpost", SubmitResult);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Must match the subscribe type and key, or the handler keeps firing while hidden and
            // stacks a second subscription on each reappearance.
            MessagingCenter.Unsubscribe<ServiceResultMessage<CreateFMHelpdeskEnquiry>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskpost");
        }

        private void SubmitResult(ServiceResultMessage<CreateFMHelpdeskEnquiry> obj)
        {
            // Cleared before branching so both failure and success end the loading state.
            ViewModel.IsLoading = false;

            if (obj.HasError)
            {
                DisplayAlert("Sorry", "There has been a problem submitting your enquiry. Please try again in a moment.", "OK");
            }
            else
            {
                DisplayAlert("Success", "Your enquiry has been submitted", "OK");

                DescriptionEditor.Text = "";

                _listPage.Refresh();

                Navigation.PopAsync();
            }
        }
    }
}
