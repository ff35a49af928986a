using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autofac;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    /// <summary>
    /// View model the <see cref="Views.TimeTablePage"/>
    /// </summary>
    public class TimeTableViewModel : BaseViewModel
    {
        private readonly ITimetableManager _timetableManager;
        private ObservableCollection<TimetableEvent> _events;
        private bool _noData;
        private bool _hasData;
        private bool _hasError;
        private string _errorMessage;
        private string _errorSubMessage;
        private int _segmentedIndex;
        private RadCalendar _radTimetableControl;
        private double _toastMessageTranslationY;
        private string _toastMessage;
        private ILoadToastPage _toastPage;

        /// <summary>
        /// Gets or sets the timetable events
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<TimetableEvent> Events
        {
            get => _events;
            set
            {
                if (Equals(_events, value)) return;
                _events = value;
                // Appointments is rebuilt from Events on every read, so it is refreshed whenever
                // Events changes.
                OnPropertyChanged(nameof(Appointments));
                OnPropertyChanged(nameof(Events));
            }
        }

        /// <summary>
        /// Gets and sets whether the <see cref="Events"/>
        /// collection has any saved data or not
        /// </summary>
        public bool NoData
        {
            get => _noData;
            set
            {
                if (_noData == value) return;
                _noData = value;
                OnPropertyChanged(nameof(NoData));
            }
        }

        /// <summary>
        /// Gets and sets whether the <see cref="Events"/>
        /// collection has some data to show or not
        /// </summary>
        public bool HasData
        {
            get => _hasData;
            set
            {
                if (_hasData == value) return;
                _hasData = value;
                OnPropertyChanged(nameof(HasData));
            }
        }

        /// <summary>
        /// Gets or sets whether data retreival had errors or
        /// not.
        /// </summary>
        public bool HasError
        {
            get => _hasError;
            set
            {
                if (_hasError == value) return;
                _hasError = value;
                OnPropertyChanged(nameof(HasError));
            }
        }


        /// <summary>
        /// Gets the set value for the <see cref="ErrorMessage"/>
        /// </summary>
        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal))
                    return;
                _errorMessage = value;
                OnPropertyChanged(nameof(ErrorMessage));
            }
        }

        /// <summary>
        /// Gets the set value for the <see cref="ErrorSubMessage"/>
        /// </summary>
        public string ErrorSubMessage
        {
            get => _errorSubMessage;
            set
            {
                if (string.Equals(_errorSubMessage, value, StringComparison.Ordinal))
                    return;
                _errorSubMessage = value;
                OnPropertyChanged(nameof(ErrorSubMessage));
            }
        }

        /// <summary>
        /// Gets or sets the segment of the timetable calendar showed
        /// </summary>
        public int SegmentedIndex
        {
            get => _segmentedIndex;
            set
            {
                if (_segmentedIndex == value) return;
                _segmentedIndex = value;
                OnPropertyChanged(nameof(SegmentedIndex));

                // 1 shows a week and 2 a month. 0 and any other value fall back to a day view. The
                // mode is applied only when CalendarControl is already set.
                switch (_segmentedIndex)
                {
                    case 1:
                        CalendarControl?.TrySetViewMode(CalendarViewMode.Week, false);
                        break;
                    case 2:
                        CalendarControl?.TrySetViewMode(CalendarViewMode.Month, false);
                        break;
                    default:
                        CalendarControl?.TrySetViewMode(CalendarViewMode.Day, false);
                        break;
                }
            }
        }

        /// <summary>
        /// Gets or sets private handle to the Timetable's <see cref="RadCalendar"/>
        /// </summary>
        public RadCalendar CalendarControl
        {
            get => _radTimetableControl;
            set
            {
                if (Equals(_radTimetableControl, value)) return;
                _radTimetableControl = value;
                OnPropertyChanged(nameof(CalendarControl));
            }
        }

        /// <summary>
        /// Gets a list of the types to show
        /// </summary>
        public List<string> SegmentSource => new List<string>
        {
            "Day", "Week", "Month"
        };

        /// <summary>
        /// Gets and sets the <see cref="DateTime"/> start of the
        /// timetable period.
        /// </summary>
        public DateTime StartDate
        {
            get => _startDate;
            set
            {
                if (_startDate == value) return;

                _startDate = value;
                // EndDate is StartDate plus 30 days, so it changes along with it. Every change of
                // StartDate starts a load, which returns early if the loaded events already cover
                // the date.
                OnPropertyChanged(nameof(EndDate));
                OnPropertyChanged(nameof(StartDate));
                LoadDataAsync();
            }
        }
        private DateTime _startDate;

        /// <summary>
        /// Gets the <see cref="DateTime"/> end of the
        /// timetable period.
        /// </summary>
        public DateTime EndDate
        {
            get => StartDate.AddDays(30);
        }

        /// <summary>
        /// Gets the toast message translation out of the view port
        /// </summary>
        public double ToastMessageTranslationY
        {
            get => _toastMessageTranslationY;
            set
            {
                if (_toastMessageTranslationY == value) return;

                _toastMessageTranslationY = value;
                OnPropertyChanged(nameof(ToastMessageTranslationY));
            }
        }

        /// <summary>
        /// Gets the message to show in the toast
        /// </summary>
        public string ToastMessage
        {
            get => _toastMessage;
            set
            {
                if (string.Equals(_toastMessage, value, StringComparison.Ordinal))
                    return;

                _toastMessage = value;
                OnPropertyChanged(nameof(ToastMessage));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="ILoadToastPage"/> to allow loading
        /// toast processing
        /// </summary>
        public ILoadToastPage ToastPage
        {
            get => _toastPage;
            set
            {
                if (Equals(_toastPage, value)) return;

                _toastPage = value;
                OnPropertyChanged(nameof(ToastPage));
            }
        }

        /// <summary>
        /// Generate all appointments from the list of timetable events
        /// </summary>
        public ObservableCollection<TimeTableAppointment> Appointments
        {
            // Each read builds new appointment objects. The end time is moved two minutes earlier,
            // so an event from 09:00 to 10:00 shows as ending at 09:58.
            get => Events != null ? new ObservableCollection<TimeTableAppointment>(Events
                .Select(x => new TimeTableAppointment
                {
                    Title = x.Title,
                    StartDate = x.Start,
                    EndDate = x.End.AddMinutes(-2),
                    Detail = x.Location,
                    Color = Color.FromHex("#BCDFFC"),
                    Event = x,
                    IsAllDay = x.AllDayEvent
                }).ToList()) : new ObservableCollection<TimeTableAppointment>();
        }

        /// <summary>
        /// Initializes a new <see cref="TimeTableViewModel"/>
        /// </summary>
        public TimeTableViewModel()
        {
            _timetableManager =
                            AppContainer.Container.Resolve<ITimetableManager>();

            // The field starts at 0, so this set passes the equality check. It runs before any
            // CalendarControl exists, so no view mode is applied yet.
            SegmentedIndex = 1;
        }

        /// <inheritdoc />
        public override void OnAppearing()
        {
            base.OnAppearing();
            // The key must match the one the timetable results are published with. Updates arrive
            // only while the page is showing.
            MessagingCenter.Subscribe<ServiceResultMessage<
                Timetable>>(this, "uk.ac.melvorix.services.timetable",
                UpdateData);

            LoadDataAsync();

            Helpers.AnalyticsHelper.LogPageNavigation("Timetable Page");
        }

        /// <inheritdoc />
        public override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<ServiceResultMessage<
                Timetable>>(this, "uk.ac.melvorix.services.timetable");
        }

        /// <summary>
        /// Asynchronously loads the timetable data from the <see cref="_timetableManager"/>.
        /// </summary>
        public async void LoadDataAsync()
        {
            // A fetch is skipped while StartDate lies at least 10 days inside the span of loaded
            // start times. With events starting from day 0 to day 60, any StartDate from day 10 to
            // day 50 reuses them.
            if (Events != null && Events.Any())
            {
                var currentMin = Events.Min(x => x.Start);
                var currentMax = Events.Max(x => x.Start);

                if (StartDate >= currentMin.AddDays(10) && StartDate <= currentMax.AddDays(-10))
                {
                    return;
                }
            }

            // Requests from 30 days before StartDate through EndDate, a 60-day window centred on
            // StartDate.
            var timetable = await _timetableManager.GetData(StartDate.AddDays(-30), EndDate, true);

            SetEvents(timetable);

            // The toast reflects IsLoading as it stood before this load. IsLoading is read from
            // the manager only afterwards, and UpdateData takes the toast out when the service
            // message arrives.
            ToastMessage = IsLoading ? "Loading appointments..." : "Updated";

            if (IsLoading)
            {
                ToastPage?.LoadingToastIn();
            }
            else
            {
                ToastPage?.LoadingToastOut();
            }

            IsLoading = _timetableManager.IsRefreshing;

            EvaluateData();
        }

        /// <summary>
        /// Update the <see cref="Events"/> with the data recieved from the
        /// timetable service.
        /// </summary>
        /// <param name="obj"></param>
        private void UpdateData(ServiceResultMessage<Timetable> obj)
        {
            // On error, the events already held are kept and only the toast text changes.
            if (!obj.HasError)
            {
                SetEvents(obj.Data.Events);
                ToastMessage = "Updated";
            }
            else
            {
                ToastMessage = "Error";
            }

            IsLoading = _timetableManager.IsRefreshing;

            EvaluateData();

            ToastPage?.LoadingToastOut();
        }

        /// <summary>
        /// Sets the events required
        /// </summary>
        /// <param name="timetable"></param>
        private void SetEvents(IEnumerable<TimetableEvent> timetable)
        {
            // After this call Events is never null, even when timetable is null.
            if (Events is null)
            {
                Events = new ObservableCollection<TimetableEvent>();
            }
            if (timetable != null)
            {
                // Union drops events already held, as judged by TimetableEvent equality. Timed
                // events sort before all-day ones, then by StartTime. A new collection is assigned
                // so that the Events and Appointments bindings refresh.
                Events = new ObservableCollection<TimetableEvent>(Events
                    .Union(timetable)
                    .OrderBy(x => x.AllDayEvent)
                    .ThenBy(x => x.StartTime).ToList());
            }
        }

        /// <summary>
        /// Evaluates some required data for the view
        /// </summary>
        private void EvaluateData()
        {
            // HasError is set only when Events was never assigned and no refresh is running. An
            // empty Events collection still counts as data.
            if (Events is null && !IsLoading)
            {
                HasError = true;
                HasData = false;
            }
            else
            {
                HasError = false;
                HasData = true;
            }


            // These texts are set on every evaluation, whatever the value of HasError.
            ErrorMessage = "Error while fetching data";
            ErrorSubMessage = "You may not have a valid network connection or the data source may be unavailable";
        }
    }
}
