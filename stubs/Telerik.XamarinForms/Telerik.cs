// Stand-in for Telerik UI for Xamarin (the RadCalendar control): an appointment model and a calendar that
// remembers its view mode. It draws nothing.
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public enum CalendarViewMode
    {
        Month,
        Week,
        Day,
        Year,
        MultiDay,
        Agenda
    }

    public class Appointment : INotifyPropertyChanged
    {
        public string Title { get; set; }
        public string Detail { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsAllDay { get; set; }
        public Color Color { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public class RadCalendar : View
    {
        public CalendarViewMode ViewMode { get; private set; } = CalendarViewMode.Month;

        public IEnumerable AppointmentsSource { get; set; }

        public bool TrySetViewMode(CalendarViewMode viewMode, bool animate = true)
        {
            ViewMode = viewMode;
            return true;
        }
    }
}
