/*
 * Holds SAM sessions from the session manager and splits them into a today list and a past list
 * for a two-segment view. On appearing, both lists are reloaded from the manager, and two handlers
 * are subscribed to the same message key. Each load or message replaces Sessions and rebuilds one
 * filtered list, sorted by start time with the latest first. The selected segment label decides
 * which list is visible. After each update, IsLoading copies the manager's IsRefreshing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.IoC;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Models.General;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels {
    public class SAMSessionListViewModel : BaseViewModel {
        /// <summary>
        /// Resolved from the container in the constructor, and used for loading data, reading the
        /// refresh state and submitting attendances.
        /// </summary>
        private readonly ISAMSessionManager _SAMSessionManager;

        /// <summary>
        /// Raises SessionListVisible and HasData as well, because both are computed from this
        /// collection.
        /// </summary>
        public ObservableCollection<SAMSession> Sessions {
            get => _sessions;
            set {
                if (Equals(_sessions, value)) return;
                _sessions = value;
                OnPropertyChanged(nameof(SessionListVisible));
                OnPropertyChanged(nameof(HasData));
                OnPropertyChanged(nameof(Sessions));
            }
        }

        /// <summary>
        /// Also raises EmptyCurrentSessionsVisible, which is computed from this collection.
        /// </summary>
        public ObservableCollection<SAMSession> UpcomingSessions {
            get => _upcomingSessions;
            set {
                if (Equals(_upcomingSessions, value)) return;
                _upcomingSessions = value;
                OnPropertyChanged(nameof(EmptyCurrentSessionsVisible));
                OnPropertyChanged(nameof(UpcomingSessions));
            }
        }

        /// <summary>
        /// Also raises EmptyPastSessionsVisible, which is computed from this collection.
        /// </summary>
        public ObservableCollection<SAMSession> PastSessions {
            get => _pastSessions;
            set {
                if (Equals(_pastSessions, value)) return;
                _pastSessions = value;
                OnPropertyChanged(nameof(EmptyPastSessionsVisible));
                OnPropertyChanged(nameof(PastSessions));
            }
        }

        private string SelectedListSource {
            get => _selectedListSource;
            set {
                if (string.Equals(_selectedListSource, value, StringComparison.Ordinal)) return;
                _selectedListSource = value;
                OnPropertyChanged(nameof(SelectedListSource));
            }
        }

        public bool NoData {
            get => _noData;
            set {
                if (_noData == value) return;
                _noData = value;
                OnPropertyChanged(nameof(NoData));
            }
        }

        public bool NullData {
            get => _nullData;
            set {
                if (_nullData == value) return;
                _nullData = value;
                OnPropertyChanged(nameof(NullData));
            }
        }

        public bool PastSessionsVisible {
            get => _pastSessionsVisible;
            set {
                if (_pastSessionsVisible == value) return;
                _pastSessionsVisible = value;
                OnPropertyChanged(nameof(PastSessionsVisible));
            }
        }

        public bool CurrentSessionsVisible {
            get => _currentSessionsVisible;
            set {
                if (_currentSessionsVisible == value) return;
                _currentSessionsVisible = value;
                OnPropertyChanged(nameof(CurrentSessionsVisible));
            }
        }

        public Command SegmentClicked { get; }

        #region Helper Visibility

        /// <summary>
        /// SessionListVisible needs at least one session. HasData is true even for an empty
        /// collection, so an error-free message with null Data still counts as having data.
        /// </summary>
        public bool SessionListVisible => Sessions != null && Sessions.Count > 0;
        public bool HasData => Sessions != null;
        /// <summary>
        /// Shows an empty-state only while not loading and when the list is null or holds no items.
        /// </summary>
        public bool EmptyCurrentSessionsVisible => !IsLoading && (UpcomingSessions == null || UpcomingSessions.Count == 0);
        public bool EmptyPastSessionsVisible => !IsLoading && (PastSessions == null || PastSessions.Count == 0);

        #endregion

        #region segment

        /// <summary>
        /// SetListVisibility matches the label "Past Sessions" literally. If that text changes,
        /// every segment falls through to the current-sessions view.
        /// </summary>
        private readonly List<string> _segmentOptions = new List<string>() { "Today's Sessions", "Past Sessions" };

        public int SegmentedIndex {
            get => _segmentedIndex;
            set {
                if (_segmentedIndex == value) return;
                _segmentedIndex = value;
                OnPropertyChanged(nameof(SegmentedIndex));
            }
        }

        public List<string> SegmentSource {
            get => _segmentSource;
            set {
                if (Equals(_segmentSource, value)) return;
                _segmentSource = value;
                OnPropertyChanged(nameof(SegmentSource));
            }
        }

        #endregion

        #region Data models

        private ObservableCollection<SAMSession> _sessions;
        private ObservableCollection<SAMSession> _upcomingSessions;
        private ObservableCollection<SAMSession> _pastSessions;

        private string _selectedListSource;
        private bool _noData;
        private bool _nullData;

        private bool _pastSessionsVisible;
        private bool _currentSessionsVisible;
        private int _segmentedIndex;
        private List<string> _segmentSource;

        #endregion

        #region ctors

        /// <summary>
        /// SegmentSource is still null here, so the queued visibility check sets flags only if
        /// OnAppearing has assigned it before the action runs.
        /// </summary>
        public SAMSessionListViewModel() {
            _SAMSessionManager = AppContainer.Container.Resolve<ISAMSessionManager>();
            // The command takes no parameter. It reads SegmentedIndex when the queued action runs.
            SegmentClicked = new Command(SetListVisibility);
            SegmentedIndex = 0;
            SetListVisibility();
        }

        #endregion

        public override void OnAppearing() {
            base.OnAppearing();
            // Both handlers share one key, so each message rebuilds both the today and past lists.
            // Each handler also replaces Sessions.
            MessagingCenter.Subscribe<ServiceResultMessage<List<SAMSession>>>(this, "uk.ac.melvorix.ac.service.samsession", UpdateCurrent);
            MessagingCenter.Subscribe<ServiceResultMessage<List<SAMSession>>>(this, "uk.ac.melvorix.ac.service.samsession", UpdatePast);
            // A new list each time makes the Equals check fail, so SegmentSource raises a change
            // on every appearing.
            SegmentSource = new List<string>(_segmentOptions);
            // Both loads are async void and are not awaited. Each calls GetData(false) on its own,
            // and whichever finishes last sets Sessions. SetListVisibility below runs before
            // either load completes.
            LoadCurrentAsync();
            LoadPastAsync();
            SetListVisibility();
            _SAMSessionManager.SubmitAttendances();
            AnalyticsHelper.LogPageNavigation("SAMS Session List Page");
        }

        public override void OnDisappearing() {
            base.OnDisappearing();
            // Unsubscribing by subscriber and key removes both handlers registered in OnAppearing.
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<SAMSession>>>(this, "uk.ac.melvorix.ac.service.samsession");
        }

        public async void LoadCurrentAsync() {
            // A null result from GetData would make this constructor throw, because the exception
            // surfaces on the async void call.
            Sessions = new ObservableCollection<SAMSession>(await _SAMSessionManager.GetData(false));
            // Sorts by Start, latest first. For example, today's sessions at 9:00 and 14:00 end up
            // as 14:00, then 9:00.
            UpcomingSessions = new ObservableCollection<SAMSession>(Sessions.Where(x => x.TodaySession).ToList().OrderByDescending(x => x.Start));
            IsLoading = _SAMSessionManager.IsRefreshing;
        }

        public async void LoadPastAsync() {
            Sessions = new ObservableCollection<SAMSession>(await _SAMSessionManager.GetData(false));
            // Keeps sessions flagged NotTodaySession, latest start first.
            PastSessions = new ObservableCollection<SAMSession>(Sessions.Where(x => x.NotTodaySession).ToList().OrderByDescending(x => x.Start));
            IsLoading = _SAMSessionManager.IsRefreshing;
        }

        private void UpdateCurrent(ServiceResultMessage<List<SAMSession>> obj) {
            // On error, Sessions and both filtered lists keep their previous contents. IsLoading
            // is still refreshed below.
            if (!obj.HasError) {
                // Null Data becomes an empty list, so the filtered list is empty rather than null.
                Sessions = new ObservableCollection<SAMSession>(obj.Data ?? new List<SAMSession>());
                UpcomingSessions = new ObservableCollection<SAMSession>(Sessions.Where(x => x.TodaySession).ToList().OrderByDescending(x => x.Start));
            }
            IsLoading = _SAMSessionManager.IsRefreshing;
        }

        private void UpdatePast(ServiceResultMessage<List<SAMSession>> obj) {
            if (!obj.HasError) {
                Sessions = new ObservableCollection<SAMSession>(obj.Data ?? new List<SAMSession>());
                PastSessions = new ObservableCollection<SAMSession>(Sessions.Where(x => x.NotTodaySession).ToList().OrderByDescending(x => x.Start));
            }
            IsLoading = _SAMSessionManager.IsRefreshing;
        }

        private void SetListVisibility() {
            // Visibility flags back bound view properties, so they are set on the main thread.
            Device.BeginInvokeOnMainThread(() => {
                // The check skips the update when SegmentSource is null or the index is past its
                // end. Both flags then keep their previous values.
                if (SegmentSource != null && SegmentedIndex < SegmentSource.Count) {
                    // Index 1 maps to "Past Sessions", which shows only the past list. Index 0, or
                    // any other label, shows only the current list.
                    switch (SegmentSource[SegmentedIndex]) {
                        case "Past Sessions": {
                                PastSessionsVisible = true;
                                CurrentSessionsVisible = false;
                                break;
                            }
                        default: {
                                PastSessionsVisible = false;
                                CurrentSessionsVisible = true;
                                break;
                            }
                    }
                }
            });
        }
    }
}
