/*
 * Staff search screen: the search kind passed at construction is stored on the view model, and
 * each tapped result opens a matching detail page, seeded with a new entity holding only the
 * result's identifying fields.
 */
using briviNex.Core.Models.Entities.YourCourse;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Models.General.YourCourse;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.YourCourse.StaffArea
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchYourCoursePage : BaseViewPage<SearchYourCourseViewModel>
    {
        public SearchYourCoursePage(YourCourseSearchType searchType)
        {
	        // The search type is set before the XAML loads, and it later decides which result type
	        // a tap is cast to.
	        ViewModel.SearchType = searchType;
	        InitializeComponent();
        }

        protected override void OnAppearing()
        {
	        base.OnAppearing();

	        // The loading flag is cleared whenever the page appears, including on return from a
	        // pushed detail page.
	        ViewModel.IsLoading = false;
        }

        protected override void OnDisappearing()
        {
	        base.OnDisappearing();
        }

        private void SearchResults_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
	        ((ListView) sender).SelectedItem = null;

	        if (ViewModel.SearchType == YourCourseSearchType.Course)
	        {
		        YourCourseCourseSearchResult result = e.Item as YourCourseCourseSearchResult;
                
		        Navigation.PushAsync(new StaffCourseDetailPage(new YourCourseCourse
                {
	                Code = result.Code
                }));
	        }
	        else if (ViewModel.SearchType == YourCourseSearchType.Module)
	        {
		        YourCourseModuleSearchResult result = e.Item as YourCourseModuleSearchResult;
                
		        // A module result's Code becomes the module Id, and its Occurrence and PeriodSlot
		        // are copied across.
		        Navigation.PushAsync(new ModuleDetailPage(new YourCourseModule
		        {
		            Id = result.Code,
                    Occurrence = result.Occurrence,
                    PeriodSlot = result.PeriodSlot
		        }));
	        }
	        else
	        {
		        // Any search type other than Course or Module is handled as a student search.
		        YourCourseStudentSearchResult result = e.Item as YourCourseStudentSearchResult;
                
		        Navigation.PushAsync(new YourCourseStudentProfilePage(new YourCourseStudent
                {
	                Id = result.Id
                }));
	        }
        }
    }
}
