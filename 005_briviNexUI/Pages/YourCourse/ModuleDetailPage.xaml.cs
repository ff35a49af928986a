/*
 * Shows a course module's details and turns taps into navigation to assignment, student-list or
 * module-leader profile pages. The constructor hands the module to the view model, whose Module
 * property the handlers read. Both bookmark handlers ask for confirmation and then call the same
 * AddRemoveBookmark method.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Autofac;
using briviNex.Core.Models.Contexts;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.ViewModels;
using briviNex.Core.Models.Entities.YourCourse;
using System.Linq;
using briviNex.UI.Pages.Directory;
using briviNex.Core.Utilities;
using briviNex.UI.Pages.YourCourse.StaffArea;

namespace briviNex.UI.Pages.YourCourse
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ModuleDetailPage : BaseViewPage<YourCourseModuleDetailViewModel>
    {
        public ModuleDetailPage(YourCourseModule module)
        {        
            InitializeComponent();
            // Loads the passed module into the view model so the handlers below can reach it
            // through ViewModel.Module.
            ViewModel.LoadData(module); 
        }

        public void Assignment_Tapped(object sender, ItemTappedEventArgs e)
        {
            YourCourseAssignment Assignment = e.Item as YourCourseAssignment;
            Navigation.PushAsync(new AssignmentDetailPage(Assignment));
        }

        public void Show_Students(object sender, EventArgs e)
        {
            Navigation.PushAsync(new StudentListPage(null, ViewModel.Module));
        }

        public void ModuleLeader_Tapped(object sender, EventArgs e)
        {
            if (ViewModel.Module.ModuleLeaders != null)
            {
                // Only the first leader is used, so leaders [A, B] open A's profile. An empty list
                // gives a null loginId, and the profile page is still opened.
                var loginId = ViewModel.Module.ModuleLeaders?.FirstOrDefault()?.Id;
                var profile = new UserProfile { LoginID = loginId };

                Navigation.PushAsync(new DirectoryProfilePage(profile));
            }
        }

        private async void AddBookmark_Tapped(object sender, EventArgs e)
        {
            bool answer = await DisplayAlert("Bookmark module", "Bookmark this module?", "Yes", "No");
            if (answer)
            {
                // Adding and removing both call this one method; only the dialog wording differs
                // between the two handlers.
                ViewModel.AddRemoveBookmark();
            }
        }

        private async void RemoveBookmark_Tapped(object sender, EventArgs e)
        {
            bool answer = await DisplayAlert("Remove bookmark", "Remove this module bookmark?", "Yes", "No");
            if (answer)
            {
                ViewModel.AddRemoveBookmark();                
            }
        }
    }
}
