/*
 * Shows the details of one course assignment on a Xamarin.Forms page, passing the given assignment
 * to the page's view model once the XAML layout is built.
 */
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.YourCourse
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssignmentDetailPage : BaseViewPage<YourCourseAssignmentDetailViewModel>
    {
        public AssignmentDetailPage(YourCourseAssignment assignment)
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the view model receives the assignment only
            // once the page's XAML elements exist.
            ViewModel.LoadData(assignment);
        }
    }
}
