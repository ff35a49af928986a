using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using System.Linq;
using Autofac;
using briviNex.Core.Helpers.Extensions;

namespace briviNex.Core.Models.ViewModels
{
    /// <summary>
    /// View model  for <see cref="Views.TimeTableDetailPage"/>
    /// </summary>
    public class TimeTableDetailPageViewModel : BaseViewModel
    {
        private TimetableEvent _event;

        /// <summary>
        /// Gets or privately sets the event to show on
        /// the <see cref="Views.TimeTableDetailPage"/>
        /// </summary>
        public TimetableEvent Event
        {
            get => _event;
            private set
            {
                if (Equals(_event, value)) return;
                _event = value;
                // Every displayed property derives from Event, so all of them are refreshed when
                // it changes.
                OnPropertyChanged(nameof(EventDisplayLocation));
                OnPropertyChanged(nameof(HasTitle));
                OnPropertyChanged(nameof(HasLocation));
                OnPropertyChanged(nameof(EventDisplayTime));
                OnPropertyChanged(nameof(Event));
            }
        }

        /// <summary>
        /// Displays the location if available
        /// or "No location"
        /// </summary>
        public string EventDisplayLocation =>
            Event != null && Event.Location.IsNotNullOrWhiteSpace() ?
                Event.Location : "No location";

        /// <summary>
        /// Returns if the <see cref="Event "/> has a title
        /// or not
        /// </summary>
        public bool HasTitle => Event is null ? false :
            Event.Title.IsNotNullOrWhiteSpace();

        /// <summary>
        /// Returns if the <see cref="Event "/> has a location
        /// or not
        /// </summary>
        public bool HasLocation => Event is null ? false :
            Event.Location.IsNotNullOrWhiteSpace();

        /// <summary>
        /// Gets the <see cref="Event"/>'s start time.
        /// </summary>
        public string EventDisplayTime
        {
            get
            {
                if (Event is null) return "";

                // Uses the current culture to give the weekday, two-digit day, month name and
                // year. It is followed by " All Day" or, for a timed event, by a 24-hour range
                // such as " from 09:00 to 10:30".
                var displayTime = Event.Start.ToString("dddd, dd MMMM yyyy");
                return Event.AllDayEvent
                    ? displayTime + " All Day"
                    : $"{displayTime} from {Event.Start:HH:mm} to {Event.End:HH:mm}";
            }
        }

        /// <inheritdoc />
        public override void OnAppearing()
        {
            base.OnAppearing();

            // The page view is logged only when LoadData supplied an event before the page
            // appeared.
            if (!(Event is null))
                Helpers.AnalyticsHelper.LogPageNavigation
                    ("Timetable detail page");
        }

        /// <summary>
        /// Loads required data for display
        /// </summary>
        public void LoadData(TimetableEvent timeTableEvent)
        {
            Event = timeTableEvent;
        }
    }
}
