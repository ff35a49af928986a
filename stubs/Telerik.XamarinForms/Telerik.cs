// Stand-in for Telerik UI for Xamarin (the RadCalendar control): an appointment model and a calendar that
// remembers its view mode and display date and, in place of drawing, lists the appointments of the days on view,
// each raising AppointmentTapped when touched, and in month view each day's cell, raising CellTapped; a swipe moves
// the display date a period on, raising DisplayDateChanged.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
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
        CalendarViewMode viewMode = CalendarViewMode.Month;
        IEnumerable appointmentsSource;
        DateTime displayDate = DateTime.Today;

        public CalendarViewMode ViewMode
        {
            get => viewMode;
            private set
            {
                viewMode = value;
                OnPropertyChanged();
                ShowAppointments();
            }
        }

        public IEnumerable AppointmentsSource
        {
            get => appointmentsSource;
            set
            {
                appointmentsSource = value;
                ShowAppointments();
            }
        }

        public DateTime DisplayDate
        {
            get => displayDate;
            set
            {
                var previous = displayDate;
                displayDate = value;
                ShowAppointments();
                if (previous != value)
                    DisplayDateChanged?.Invoke(this, new ValueChangedEventArgs<object>(previous, value));
            }
        }

        public DateTime? SelectedDate { get; set; }

        public MultiDayViewSettings MultiDayViewSettings { get; set; } = new MultiDayViewSettings();

        public event EventHandler NativeControlLoaded;
        public event EventHandler<AppointmentTappedEventArgs> AppointmentTapped;
        public event EventHandler<CalendarCell> CellTapped;
        public event EventHandler<ValueChangedEventArgs<object>> DisplayDateChanged;

        public bool TrySetViewMode(CalendarViewMode viewMode, bool animate = true)
        {
            ViewMode = viewMode;
            return true;
        }

        public void ScrollTimeIntoView(TimeSpan time)
        {
        }

        /// <summary>What a swipe does: the display date moves the given number of periods on view (back when negative).</summary>
        public void Swipe(int periods)
            => DisplayDate = ViewMode == CalendarViewMode.Month ? DisplayDate.AddMonths(periods) : DisplayDate.AddDays(periods * DaysOnView);

        int DaysOnView => ViewMode == CalendarViewMode.Day ? 1 : ViewMode == CalendarViewMode.Week ? 7 : MultiDayViewSettings.VisibleDays;

        /// <summary>
        /// The days on view in place of the drawn calendar: in month view each day's cell, raising CellTapped when touched,
        /// and the appointments of each day, one line each, raising AppointmentTapped.
        /// </summary>
        void ShowAppointments()
        {
            foreach (var line in LogicalChildren.ToList())
                RemoveLogicalChild(line);
            var first = ViewMode == CalendarViewMode.Month ? new DateTime(DisplayDate.Year, DisplayDate.Month, 1) : DisplayDate.Date;
            var end = ViewMode == CalendarViewMode.Month ? first.AddMonths(1) : first.AddDays(DaysOnView);
            for (var date = first; date < end; date = date.AddDays(1))
            {
                var day = date;
                if (ViewMode == CalendarViewMode.Month)
                    AddLine(day.ToString("ddd dd MMM"), null, () => CellTapped?.Invoke(this, new CalendarDayCell { Date = day }));
                foreach (var appointment in (appointmentsSource ?? new object[0]).OfType<Appointment>().Where(a => a.StartDate.Date == day).OrderBy(a => a.StartDate))
                    AddLine(appointment.StartDate.ToString("ddd dd MMM HH:mm") + " " + appointment.Title, "t-appointment",
                            () => AppointmentTapped?.Invoke(this, new AppointmentTappedEventArgs(appointment)));
            }
        }

        void AddLine(string text, string id, Action tapped)
        {
            var line = new Label { Text = text, AutomationId = id };
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) => tapped();
            line.GestureRecognizers.Add(tap);
            AddLogicalChild(line);
        }
    }

    public class MultiDayViewSettings
    {
        public int VisibleDays { get; set; } = 7;
        public bool IsCurrentTimeIndicatorVisible { get; set; }
    }

    public class DayViewStyle
    {
    }

    public class MultiDayViewStyle
    {
    }

    public class CalendarAppointmentsStyle
    {
    }

    public class CalendarCell
    {
    }

    public class CalendarDayCell : CalendarCell
    {
        public DateTime Date { get; set; }
    }

    public class AppointmentTappedEventArgs : EventArgs
    {
        public AppointmentTappedEventArgs(Appointment appointment) => Appointment = appointment;

        public Appointment Appointment { get; }
    }

    public class ValueChangedEventArgs<T> : EventArgs
    {
        public ValueChangedEventArgs(T previousValue, T newValue)
        {
            PreviousValue = previousValue;
            NewValue = newValue;
        }

        public T PreviousValue { get; }
        public T NewValue { get; }
    }
}
