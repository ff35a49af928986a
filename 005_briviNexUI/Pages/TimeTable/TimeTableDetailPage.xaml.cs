/*
 * Displays one timetable event: the page builds its compiled XAML layout, then hands the event to
 * its view model.
 */
using briviNex.Core.Models.Entities;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.TimeTable
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimeTableDetailPage : BaseViewPage<briviNex.Core.Models.ViewModels.TimeTableDetailPageViewModel>
    {
        public TimeTableDetailPage(TimetableEvent timeTableEvent)
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the XAML-defined controls already exist when the
            // event's data loads.
            ViewModel.LoadData(timeTableEvent);
        }
    }
}
