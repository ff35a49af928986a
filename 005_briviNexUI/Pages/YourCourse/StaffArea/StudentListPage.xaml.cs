/*
 * Scopes the view model to a course or a module, then opens a student's profile page when a list
 * item is tapped.
 */
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.YourCourse.StaffArea
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StudentListPage : BaseViewPage<YourCourseStudentListViewModel>
    {
        public StudentListPage(YourCourseCourse course = null, YourCourseModule module = null)
        {
            // If both are given, the course wins; if neither is, the view model gets no scope.
            if (course != null)
            {
                ViewModel.SetCourse(course);
            }
            else if (module != null)
            {
                ViewModel.SetModule(module);
            }

            InitializeComponent();
        }

        private void Student_Tapped(object sender, ItemTappedEventArgs e)
        {
            // An item that is not a student becomes null here.
            YourCourseStudent student = e.Item as YourCourseStudent;
            Navigation.PushAsync(new YourCourseStudentProfilePage(student));
        }
    }
}
