/*
 * Handles taps on the staff dashboard by pushing a new page onto the navigation stack. A tapped
 * course, module or student opens its detail or profile page. The search button opens a search
 * page whose search type follows the view model's CurrentSelection.
 */
using System;
using briviNex.UI.Helpers;
using Xamarin.Forms;
using Autofac;
using Xamarin.Forms.Xaml;
using briviNex.Core.Services.Interfaces;
using briviNex.Core.Models.ViewModels;
using briviNex.Core.Services.Authentication;
using briviNex.Core.Messages;
using briviNex.Core.Models.Entities.YourCourse;

namespace briviNex.UI.Pages.YourCourse.StaffArea
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StaffDashboardPage : BaseViewPage<YourCourseStaffDashboardViewModel>
    {
        public StaffDashboardPage()
        {
            InitializeComponent();
        }

        public void Course_Tapped(object sender, ItemTappedEventArgs e)
        {
            // The 'as' cast yields null when the tapped item is not a YourCourseCourse, and that
            // value goes to the page constructor as is.
            YourCourseCourse model = e.Item as YourCourseCourse;
            Navigation.PushAsync(new StaffCourseDetailPage(model));
        }

        public void Module_Tapped(object sender, ItemTappedEventArgs e)
        {
            YourCourseModule model = e.Item as YourCourseModule;
            Navigation.PushAsync(new ModuleDetailPage(model));
        }

        public void Student_Tapped(object sender, ItemTappedEventArgs e)
        {
            YourCourseStudent model = e.Item as YourCourseStudent;
            Navigation.PushAsync(new YourCourseStudentProfilePage(model));
        }

        public void Search_Tapped(object sender, EventArgs e)
        {
            Core.Models.Enums.YourCourseSearchType yourCourseSearchType;
            // Only the exact strings "Courses" and "Modules" pick those types; any other value,
            // including null, falls through to Student, so "Students" or "" both search students.
            switch (ViewModel.CurrentSelection)
            {
                case "Courses":
                    yourCourseSearchType = Core.Models.Enums.YourCourseSearchType.Course;
                    break;
                case "Modules":
                    yourCourseSearchType = Core.Models.Enums.YourCourseSearchType.Module;
                    break;
                default:
                    yourCourseSearchType = Core.Models.Enums.YourCourseSearchType.Student;
                    break;
            }

            // PushAsync is not awaited, so the handler returns before the navigation finishes.
            Navigation.PushAsync(new SearchYourCoursePage(yourCourseSearchType));
        }
    }
}
