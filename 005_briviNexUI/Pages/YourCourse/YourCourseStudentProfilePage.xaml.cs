/*
 * Shows one student's profile: the constructor hands the student to the view model, and the tap
 * handlers open a course's staff detail page, confirm bookmark changes or start an email to the
 * student.
 */
using FFImageLoading.Transformations;
using FFImageLoading.Forms;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.UI.Pages.YourCourse.StaffArea;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.YourCourse
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class YourCourseStudentProfilePage : BaseViewPage<briviNex.Core.Models.ViewModels.YourCourseStudentProfileViewModel>
    {
        public YourCourseStudentProfilePage(YourCourseStudent student)
        {
            InitializeComponent();
            // The view model is filled from the given student only after the XAML is built.
            ViewModel.LoadData(student);
        }

        public void Course_Tapped(object sender, ItemTappedEventArgs e)
        {
            YourCourseCourse c = e.Item as YourCourseCourse;
            Navigation.PushAsync(new StaffCourseDetailPage(c));
        }

        private async void AddBookmark_Tapped(object sender, EventArgs e)
        {
            bool answer = await DisplayAlert("Bookmark student", "Bookmark this student?", "Yes", "No");
            if (answer)
            {
                // Both bookmark handlers call this same toggle, so the view model decides between
                // adding and removing; the handlers differ only in their prompt.
                ViewModel.AddRemoveBookmark();
            }
        }

        private async void RemoveBookmark_Tapped(object sender, EventArgs e)
        {
            bool answer = await DisplayAlert("Remove bookmark", "Remove this student bookmark?", "Yes", "No");
            if (answer)
            {
                ViewModel.AddRemoveBookmark();
            }
        }

        private async void Email_Tapped(object sender, EventArgs e)
        {
            // Spaces are stripped from the displayed address so that the mailto URI contains none.
            Device.OpenUri(new Uri($"mailto:{Email.Text.Replace(" ", "")}"));
        }
    }
}
