/*
 * Shows one course's details and handles taps: the constructor loads the course into the view
 * model, module taps open that module's page, and leader taps open a directory profile for the
 * first leader.
 */
using System;
using System.Linq;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.YourCourse;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.YourCourse
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CourseDetailPage : BaseViewPage<briviNex.Core.Models.ViewModels.YourCourseCourseDetailViewModel>
    {
        public CourseDetailPage(YourCourseCourse course)
        {
            InitializeComponent();

            ViewModel.LoadData(course);
        }

        public void Module_Tapped(object sender, ItemTappedEventArgs e)
        {
            // The as cast gives null for any item that is not a YourCourseModule.
            var module = e.Item as YourCourseModule;
            Navigation.PushAsync(new ModuleDetailPage(module));
        }

        public void ProgrammeLeader_Tapped(object sender, EventArgs e)
        {
            if (ViewModel.Course.ProgrammeLeader != null)
            {
                // Only the first leader is used, and an empty collection gives a null LoginID
                // while the profile page still opens.
                var loginID = ViewModel.Course.ProgrammeLeader.FirstOrDefault()?.Id;

                var userProfile = new UserProfile()
                {
                    LoginID = loginID
                };

                Navigation.PushAsync(new Directory.DirectoryProfilePage(userProfile));
            }          
        }
    }
}
