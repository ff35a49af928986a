/*
 * Runs a competition entry screen where one button enters and the other declines through the view
 * model, each then showing an alert and popping the page. Success after entering is judged by a
 * stored settings flag that is read once the view model call completes.
 */
using System;
using briviNex.Core.Helpers;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Competition
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CompetitionPage : BaseViewPage<CompetitionViewModel>
    {
        public CompetitionPage()
        {
            InitializeComponent();
        }

        async void ConfirmCompetition_Clicked(object sender, EventArgs e)
        {
            await ViewModel.ConfirmCompetition();

            // If the confirm call did not leave this flag set, the apology alert is shown instead.
            if (AppSettings.EnteredCompetition2020)
            {
                await DisplayAlert("Good luck!", "Thanks for entering! Winners will be selected at random on Wednesday 14 October and contacted by email", "OK");
            }
            else
            {
                await DisplayAlert("Sorry!", "Something has gone wrong registering your entry (or you may have already entered). Please try again later by tapping the competition option on Your Day.", "OK");
            }


            // Because the alert is awaited, the page closes only after the user dismisses it.
            await Navigation.PopAsync();
        }

        async void DenyCompetition_Clicked(object sender, EventArgs e)
        {
            // This call is not awaited, so the alert follows at once.
            ViewModel.DenyCompetition();

            await DisplayAlert("Never mind...", "You can still enter the competition from Your Day", "OK");

            await Navigation.PopAsync();
        }
    }
}
