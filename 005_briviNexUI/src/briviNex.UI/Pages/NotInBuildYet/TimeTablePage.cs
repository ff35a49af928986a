// An empty page in place of TimeTablePage while it is not in the build (see briviNex.UI.csproj).
using System;
using Xamarin.Forms;

namespace briviNex.UI.Pages.TimeTable
{
    public class TimeTablePage : ContentPage
    {
        public TimeTablePage(DateTime? eventDate = null)
        {
            Title = "Timetable (not in the build yet)";
        }
    }
}
