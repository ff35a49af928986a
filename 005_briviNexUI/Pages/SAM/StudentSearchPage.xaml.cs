/*
 * Shows a student search page for one session and adds a tapped student to that session's register
 * once the user confirms. The constructor passes the session reference to the view model. Leaving
 * the page clears the search text and results. A tap runs the view model's AddToSession command
 * with the chosen student.
 */
using System;
using briviNex.Core.Models.General;
using briviNex.Core.Models.ViewModels;
using briviNex.Core.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.SAM
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StudentSearchPage : BaseViewPage<SAMStudentSearchViewModel>
    {
        public StudentSearchPage(string sessionRef)
		{
			InitializeComponent ();

			ViewModel.SessionRef = sessionRef;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Clearing both here means the page reopens with an empty search.
            search.Text = "";
            ViewModel.SearchResults = null;
        }

        async void Student_Tapped(object sender, ItemTappedEventArgs e)
        {
            var student = e.Item as SAMSearchStudent;
            var answer = await DisplayAlert("Add To Register", "Add " + student.DisplayName + " to register?", "Yes", "No");

            // Answering "No" adds nothing to the register.
            if (answer)
            {
                var viewModel = this.BindingContext as SAMStudentSearchViewModel;
                ViewModel.AddToSession.Execute(student);
            }
        }
    }
}
