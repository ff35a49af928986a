/*
 * Code-behind for a course page that loads its compiled XAML and, when an item is tapped, opens a
 * detail page for the tapped course.
 */
using briviNex.Core.Models;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.YourCourse
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class YourCoursePage : BaseViewPage<YourCourseViewModel>
    {
        public YourCoursePage()
        {
            // Builds the controls declared in the XAML.
            this.InitializeComponent();
        }

        public void Course_Tapped(object sender, ItemTappedEventArgs e)
        {
            YourCourseCourse course = e.Item as YourCourseCourse;
            // Pushes onto this page's navigation stack, so going back returns here.
            Navigation.PushAsync(new CourseDetailPage(course));
        }
    }
}
