/*
 * Staff-side course detail page: the constructor builds the XAML and hands the course to the view
 * model. Tap handlers then read that loaded course to open the student list or the programme
 * leader's profile. The two bookmark handlers each ask for confirmation before changing the
 * bookmark.
 */
using System;
using System.Linq;
using FFImageLoading;
using FFImageLoading.Transformations;
using briviNex.Core.Helpers;
using briviNex.Core.Managers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Models.ViewModels;
using briviNex.UI.Pages.Directory;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.YourCourse.StaffArea
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class StaffCourseDetailPage : BaseViewPage<YourCourseCourseDetailViewModel>
	{
		public StaffCourseDetailPage(YourCourseCourse course)
		{
			InitializeComponent();

            ViewModel.LoadData(course);
		}

		public void Show_Students(object sender, EventArgs e)
		{
			Navigation.PushAsync(new StudentListPage(ViewModel.Course, null));
		}

		public void ProgrammeLeader_Tapped(object sender, EventArgs e)
		{
			if (ViewModel.Course.ProgrammeLeader == null) return;
			// A null list returns early, but an empty list still navigates, because FirstOrDefault
			// yields null and the profile opens with a null LoginID.
			var id = ViewModel.Course.ProgrammeLeader.FirstOrDefault()?.Id;
			Navigation.PushAsync(new DirectoryProfilePage(new UserProfile {LoginID = id}));
		}
		private async void AddBookmark_Tapped(object sender, EventArgs e)
		{
			var answer = await DisplayAlert("Bookmark Course", "Bookmark this course?", "Yes", "No");
			if (answer)
			{
				// Both bookmark handlers call the same AddRemoveBookmark, so the view model's
				// state, not which handler ran, decides whether the bookmark is added or removed.
				ViewModel.AddRemoveBookmark();
			}
		}
		private async void RemoveBookmark_Tapped(object sender, EventArgs e)
		{
			var answer = await DisplayAlert("Remove bookmark", "Remove this course bookmark?", "Yes", "No");
			if (answer)
			{
				ViewModel.AddRemoveBookmark();
			}
		}
	}
}
