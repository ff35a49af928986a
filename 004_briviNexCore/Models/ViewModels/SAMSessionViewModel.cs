/*
 * Backs a session attendance page with three sorted observable sets of StudentAttendance: all,
 * present and absent. AllAttendees is the master set; FilterLists rebuilds the other two from it
 * and then calls SetListViewSource, which pushes the selected segment's list, counts and toggle
 * state to the view. Attendance data arrives from LoadAttendances, from the first fetch and a
 * 15-second timer started in OnAppearing, from the "AttendancesProcessed" message, from
 * single-student updates and from the mark-all toggle. OnAppearing subscribes to messages and
 * starts the timer; OnDisappearing unsubscribes, stops beacon broadcasting and clears the flag
 * that ends the timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using Xamarin.Forms;
using briviNex.Core.Annotations;
using briviNex.Core.Helpers;
using briviNex.Core.Helpers.Collections;
using briviNex.Core.Interfaces;
using Microsoft.AppCenter.Analytics;
using briviNex.Core.Management;
using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Models.General;
using briviNex.Core.Models.Messages;
using briviNex.Resources.Language;

namespace briviNex.Core.Models.ViewModels
{
    public class SAMSessionViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved from the Autofac container; used to fetch, submit and update attendance for the
        /// current session.
        /// </summary>
        private readonly ISAMSessionManager _SAMSessionManager;
        private readonly IBLEBeaconManager _BLEManager;
        private readonly ICameraHelper _cameraHelper;
        
        private bool _cameraAvailable;
        private double _cameraTranspancy;
        /// <summary>
        /// Set true in OnAppearing and false in OnDisappearing; the refresh timer checks it before
        /// each refresh and returns it to decide whether to keep ticking.
        /// </summary>
        private bool _autoRefreshRunning;

        private string _sessionRef;
        private bool _noData;
        private bool _nullData;
        private bool _hasData;
        private bool _hasError;
        private string _errorMessage;
        private string _errorSubMessage;
        private bool _hasItems;
        /// <summary>
        /// AllAttendees holds the full roster; the present and absent sets below are derived from
        /// it by FilterLists and are never loaded directly.
        /// </summary>
        private SortedSynchronisedObservableSetCollection<StudentAttendance> _allAttendees;
        private SortedSynchronisedObservableSetCollection<StudentAttendance> _presentAttendees;
        private SortedSynchronisedObservableSetCollection<StudentAttendance> _absentAttendees;
        /// <summary>
        /// Receives the list to display; SetListViewSource calls it with a null-conditional, so
        /// nothing is pushed until the view assigns it.
        /// </summary>
        private IListViewDelegate<StudentAttendance> _listDelegate;
        private Command _callTypeSelectedCommand;
        private Command _allToggleCommand;
        private string _selectedListSource;
        private string _totalText;
        private string _listTotal;
        private string _allToggle;
        private Color _allToggleColor;
        private bool _allToggleVisibility;
        /// <summary>
        /// Used as an index into SegmentSource, so it must stay between 0 and the label count minus
        /// one.
        /// </summary>
        private int _segmentedIndex;
        private List<string> _segmentSource;
        private bool _canBroadcastingBeacon;
        private double _broadcastButtonOpacity;
        private string _isBroadcastingBeaconIcon;
        
        #region Biding Properties

        /// <summary>
        /// FabAddVisible depends only on SessionRef being non-null, so it is re-raised here along
        /// with SessionRef.
        /// </summary>
        public string SessionRef
        {
            get => _sessionRef;
            set
            {
                if (string.Equals(_sessionRef, value, StringComparison.Ordinal)) return;
                _sessionRef = value;
                NotifyPropertyChanged(nameof(FabAddVisible));
                NotifyPropertyChanged(nameof(SessionRef));
            }
        }

        public bool NoData
        {
            get => _noData;
            set
            {
                if (_noData == value) return;
                _noData = value;
                NotifyPropertyChanged(nameof(NoData));
            }
        }

        public bool NullData
        {
            get => _nullData;
            set
            {
                if (_nullData == value) return;
                _nullData = value;
                NotifyPropertyChanged(nameof(NullData));
            }
        }

        public bool HasData
        {
            get => _hasData;
            set
            {
                if (_hasData == value) return;
                _hasData = value;
                NotifyPropertyChanged(nameof(HasData));
            }
        }

        public bool HasError
        {
            get => _hasError;
            set
            {
                if (_hasError == value) return;
                _hasError = value;
                NotifyPropertyChanged(nameof(HasError));
            }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal)) return;
                _errorMessage = value;
                NotifyPropertyChanged(nameof(ErrorMessage));
            }
        }

        public string ErrorSubMessage
        {
            get => _errorSubMessage;
            set
            {
                if (string.Equals(_errorSubMessage, value, StringComparison.Ordinal)) return;
                _errorSubMessage = value;
                NotifyPropertyChanged(nameof(ErrorSubMessage));
            }
        }

        /// <summary>
        /// SessionListVisible and EmptySessionListVisible both read HasItems, so they are re-raised
        /// whenever it changes.
        /// </summary>
        public bool HasItems
        {
            get => _hasItems;
            set
            {
                if (_hasItems == value) return;
                _hasItems = value;
                NotifyPropertyChanged(nameof(SessionListVisible));
                NotifyPropertyChanged(nameof(EmptySessionListVisible));
                NotifyPropertyChanged(nameof(HasItems));
            }
        }

        /// <summary>
        /// Only replacing the collection instance raises these notifications; content changes reach
        /// the visibility properties through HasItems, which SetListViewSource recomputes.
        /// </summary>
        public SortedSynchronisedObservableSetCollection<StudentAttendance> AllAttendees
        {
            get => _allAttendees;
            set
            {
                if (Equals(_allAttendees, value)) return;
                _allAttendees = value;
                NotifyPropertyChanged(nameof(SessionListVisible));
                NotifyPropertyChanged(nameof(EmptySessionListVisible));
                NotifyPropertyChanged(nameof(AllAttendees));
            }
        }

        public SortedSynchronisedObservableSetCollection<StudentAttendance> PresentAttendees
        {
            get => _presentAttendees;
            set
            {
                if (Equals(_presentAttendees, value)) return;
                _presentAttendees = value;
                NotifyPropertyChanged(nameof(SessionListVisible));
                NotifyPropertyChanged(nameof(EmptySessionListVisible));
                NotifyPropertyChanged(nameof(PresentAttendees));
            }
        }

        public SortedSynchronisedObservableSetCollection<StudentAttendance> AbsentAttendees
        {
            get => _absentAttendees;
            set
            {
                if (Equals(_absentAttendees, value)) return;
                _absentAttendees = value;
                NotifyPropertyChanged(nameof(SessionListVisible));
                NotifyPropertyChanged(nameof(EmptySessionListVisible));
                NotifyPropertyChanged(nameof(AbsentAttendees));
            }
        }

        public IListViewDelegate<StudentAttendance> ListDelegate
        {
            get => _listDelegate;
            set
            {
                if (Equals(_listDelegate, value)) return;
                _listDelegate = value;
                NotifyPropertyChanged(nameof(ListDelegate));
            }
        }

        public bool FabAddVisible => SessionRef != null;
        /// <summary>
        /// Example: three students on the roster, the Absent segment selected and nobody absent
        /// gives HasItems false, so the list hides and the empty view shows unless IsLoading is
        /// set.
        /// </summary>
        public bool SessionListVisible => AllAttendees != null && AllAttendees.Any() && HasItems;
        public bool EmptySessionListVisible => !SessionListVisible && !IsLoading;

        public Command CallTypeSelectedCommand
        {
            get => _callTypeSelectedCommand;
            private set
            {
                if (Equals(_callTypeSelectedCommand, value)) return;
                _callTypeSelectedCommand = value;
                NotifyPropertyChanged(nameof(CallTypeSelectedCommand));
            }
        }

        public Command AllToggleCommand
        {
            get => _allToggleCommand;
            private set
            {
                if (Equals(_allToggleCommand, value)) return;
                _allToggleCommand = value;
                NotifyPropertyChanged(nameof(AllToggleCommand));
            }
        }

        /// <summary>
        /// Remembers the label of the segment last shown, so AllToggleTapped acts on the same list
        /// the user is looking at.
        /// </summary>
        private string SelectedListSource
        {
            get => _selectedListSource;
            set
            {
                if (string.Equals(_selectedListSource, value, StringComparison.Ordinal)) return;
                _selectedListSource = value;
                NotifyPropertyChanged(nameof(SelectedListSource));
            }
        }

        public string TotalText
        {
            get => _totalText;
            set
            {
                if (string.Equals(_totalText, value, StringComparison.Ordinal)) return;
                _totalText = value;
                NotifyPropertyChanged(nameof(TotalText));
            }
        }

        public string ListTotal
        {
            get => _listTotal;
            set
            {
                if (string.Equals(_listTotal, value, StringComparison.Ordinal)) return;
                _listTotal = value;
                NotifyPropertyChanged(nameof(ListTotal));
            }
        }

        public string AllToggle
        {
            get => _allToggle;
            set
            {
                if (string.Equals(_allToggle, value, StringComparison.Ordinal)) return;
                _allToggle = value;
                NotifyPropertyChanged(nameof(AllToggle));
            }
        }

        public Color AllToggleColor
        {
            get => _allToggleColor;
            set
            {
                if (_allToggleColor == value) return;
                _allToggleColor = value;
                NotifyPropertyChanged(nameof(AllToggleColor));
            }
        }

        public bool AllToggleVisibility
        {
            get => _allToggleVisibility;
            set
            {
                if (_allToggleVisibility == value) return;
                _allToggleVisibility = value;
                NotifyPropertyChanged(nameof(AllToggleVisibility));
            }
        }

        public int SegmentedIndex
        {
            get => _segmentedIndex;
            set
            {
                if (_segmentedIndex == value) return;
                _segmentedIndex = value;
                NotifyPropertyChanged(nameof(SegmentedIndex));
            }
        }
        
        public List<string> SegmentSource
        {
            get => _segmentSource;
            set
            {
                if (Equals(_segmentSource, value)) return;
                _segmentSource = value;
                NotifyPropertyChanged(nameof(SegmentSource));
            }
        }
        
        /// <summary>
        /// These labels are compared as literal strings in SetListViewSource and AllToggleTapped,
        /// so renaming one here means changing those comparisons too.
        /// </summary>
        private readonly List<string> _segmentOptions = new List<string>
        {
            "All", "Present", "Absent"
        };
        #endregion

        public SAMSessionViewModel()
        {
            _SAMSessionManager = AppContainer.Container.Resolve<ISAMSessionManager>();
            _BLEManager = AppContainer.Container.Resolve<IBLEBeaconManager>();

            _cameraHelper = DependencyService.Get<ICameraHelper>();
            CallTypeSelectedCommand = new Command(SetListViewSource);
            AllToggleCommand = new Command(AllToggleTapped);
            AllAttendees = new SortedSynchronisedObservableSetCollection<StudentAttendance>();
            PresentAttendees = new SortedSynchronisedObservableSetCollection<StudentAttendance>();
            AbsentAttendees = new SortedSynchronisedObservableSetCollection<StudentAttendance>();
            SegmentedIndex = 0;
            // SegmentSource is still null at this point, so only the toggle defaults apply: an
            // empty icon, orange and visible.
            SetListViewSource();
            
            // The camera is assumed to be available until the helper's Initialised event reports
            // otherwise.
            _cameraTranspancy = 1;
            _cameraAvailable = true;

            // The handler is attached before Initialise() is called, so it still sees the result
            // if Initialise raises the event at once.
            _cameraHelper.Initialised += (sender, e) =>
            {
                _cameraAvailable = e.Available;
                // An unavailable camera shows its button at half opacity.
                _cameraTranspancy = e.Available ? 1 : .5;
            };
            _cameraHelper.Initialise();
        }

        /// <summary>
        /// Each read of this property builds a new Command; its parameter is the tapped student's
        /// id and must be a string for the cast below.
        /// </summary>
        public ICommand TapToSetAttendanceStatus
        {
            get
            {
                return new Command((obj) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        var student = AllAttendees.FirstOrDefault(x => x.StudentId == (string)obj);
                        // A missing student gives a null status here, which passes this test, so
                        // the null check below is what rejects it.
                        if (student?.AttendanceStatus != "Not Required")
                        {
                            if (student != null)
                            {
                                // Only an exact "Absent" flips to Present; every other status,
                                // including Present and Late, flips to Absent.
                                switch (student.AttendanceStatus)
                                {
                                    case "Absent":
                                        student.UpdateAttendanceStatus("Present");
                                        _SAMSessionManager.UpdateAttendance(student);
                                        break;
                                    default:
                                        student.UpdateAttendanceStatus("Absent");
                                        _SAMSessionManager.UpdateAttendance(student);
                                        break;
                                }
                                student.AttendanceStatusSetup = student.AttendanceStatus;
                                // Rebuilding the filtered lists moves the student into the other
                                // segment and refreshes the counts and toggle.
                                FilterLists();
                            }
                        }
                    });
                });
            }
        }
        
        /// <summary>
        /// Merges a new roster in two steps: add everything, then remove entries not in the new
        /// set. Example: current {A,B} and new {B,C} gives {A,B,C} after the add and {B,C} after
        /// the remove. Matching relies on StudentAttendance equality.
        /// </summary>
        public void LoadAttendances(HashSet<StudentAttendance> attendances, string sessionRef)
        {
            AllAttendees.AddRange(attendances);
            AllAttendees.RemoveRange(AllAttendees.Where(x => !attendances.Contains(x)));
            
            SessionRef = sessionRef;
            // AttendanceStatusSetup is copied from AttendanceStatus for every student so both
            // fields agree before filtering.
            AllAttendees.ToList().ForEach(x => x.AttendanceStatusSetup = x.AttendanceStatus);

            FilterLists();
        }

        /// <summary>
        /// Pushes the selected segment's list to the delegate and derives its totals and the
        /// mark-all toggle's icon, colour and visibility from the three sets.
        /// </summary>
        private void SetListViewSource()
        {
            var visibility = true;
            var toggleColor = Color.Orange;
            var currentToggle = String.Empty;

            // SegmentSource is null until OnAppearing assigns it, and before then only the toggle
            // lines at the end run.
            if (SegmentSource != null)
            {
                SelectedListSource = SegmentSource[SegmentedIndex];

                if (SegmentSource[SegmentedIndex] == "All")
                {
                    HasItems = AllAttendees.Count > 0;
                    ListDelegate?.SetListViewSource(AllAttendees);

                    ListTotal = AllAttendees.Count().ToString();
                    // Example: a count of 1 gives "1 Student" and a count of 3 gives "3 Students".
                    TotalText = AllAttendees.Count() == 1
                        ? ListTotal + " Student"
                        : ListTotal + " Students";

                    visibility = AllAttendees.Any();
                    // Gray means everyone is absent, and AllToggleTapped then offers to mark all
                    // present; green offers to mark all absent. Example: 5 students with 2 absent
                    // gives green, and 5 with 5 absent gives gray.
                    currentToggle = AbsentAttendees.Count != AllAttendees.Count ? "\ue681" : "\ue682";
                    toggleColor = AbsentAttendees.Count != AllAttendees.Count ? Color.Green : Color.Gray;
                }
                else if (SegmentSource[SegmentedIndex] == "Present")
                {
                    HasItems = PresentAttendees.Count > 0;
                    ListDelegate?.SetListViewSource(PresentAttendees);

                    ListTotal = PresentAttendees.Count().ToString();
                    TotalText = PresentAttendees.Count() == 1
                        ? ListTotal + " Student is present"
                        : ListTotal + " Students are present";

                    visibility = PresentAttendees.Any();
                    currentToggle = "\ue681";
                    toggleColor = Color.Green;
                }
                else
                {
                    HasItems = AbsentAttendees.Count > 0;
                    ListDelegate?.SetListViewSource(AbsentAttendees);

                    ListTotal = AbsentAttendees.Count().ToString();
                    TotalText = AbsentAttendees.Count() == 1
                        ? ListTotal + " Student is absent"
                        : ListTotal + " Students are absent";

                    visibility = AbsentAttendees.Any();
                    currentToggle = "\ue682";
                    toggleColor = Color.Gray;
                }
            }

            // An empty list hides the toggle and forces the gray-case icon with a white colour;
            // AllToggleTapped then finds no students and shows no alert.
            AllToggle = visibility ? currentToggle : "\ue682";
            AllToggleColor = visibility ? toggleColor : Color.White;
            AllToggleVisibility = visibility;
        }
        
        /// <summary>
        /// Subscribes to the messages, fills the segment labels, checks beacon state, loads the
        /// roster and then starts periodic refresh. The labels must be set before FilterLists runs,
        /// or SetListViewSource skips the segment logic.
        /// </summary>
        public override async void OnAppearing()
        {
            base.OnAppearing();
            
            // Subscriptions are removed in OnDisappearing, so each appearance registers exactly
            // one handler per message.
            MessagingCenter.Subscribe<ServiceResultMessage<List<StudentAttendance>>>(this, "SAMSessionManager.AttendancesProcessed",
                UpdateData);
            
            MessagingCenter.Subscribe<BLEBeaconManager>(this, "SAMSessionManager.AdvertisingBeacon",
                async e =>
                {
                   await BroadcastChangedBeacon();
                });

            // Assigns a fresh copy each time, which always raises SegmentSource because Equals
            // compares references here.
            SegmentSource = new List<string>(_segmentOptions);
                
            await BroadcastChangedBeacon();
            
            _autoRefreshRunning = true;
            // The first load passes false as the second argument, while the timer's refreshes pass
            // true.
            var attendances = await _SAMSessionManager.GetSessionAttendancesAsync(SessionRef, false);
            AllAttendees.AddRange(attendances);
            AllAttendees.RemoveRange(AllAttendees.Where(x => !attendances.Contains(x)));
            FilterLists();
            
            // Every 15 seconds the timer submits attendance, refetches and merges on the main
            // thread. The callback returns the running flag, so the timer stops on the first tick
            // after OnDisappearing clears it.
            Device.StartTimer(TimeSpan.FromSeconds(15), () =>
            { 
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (_autoRefreshRunning)
                    {
                        // SubmitAttendances is not awaited, so the fetch below starts without
                        // waiting for it to finish.
                        _SAMSessionManager.SubmitAttendances();
                        var att = await _SAMSessionManager.GetSessionAttendancesAsync(SessionRef, true);
                        AllAttendees.AddRange(att);
                        AllAttendees.RemoveRange(AllAttendees.Where(x => !att.Contains(x)));
                        FilterLists();
                    }
                });

                return _autoRefreshRunning;
            });

            // The icon code depends only on whether the BLE manager reports that it is
            // broadcasting.
            IsBroadcastingBeaconIcon = !_BLEManager.IsBroadcastingBLEBeacon ? "\ue601" : "\ue602";
            AnalyticsHelper.LogPageNavigation("SAM Session Page");
        }

        /// <summary>
        /// Unsubscribes both messages, stops any beacon broadcast and clears the flag so the
        /// refresh timer ends on its next tick.
        /// </summary>
        public override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<StudentAttendance>>>(this, "SAMSessionManager.AttendancesProcessed");
            MessagingCenter.Unsubscribe<BLEBeaconManager>(this, "SAMSessionManager.AdvertisingBeacon");
            _BLEManager.StopBroadcastingBLEBeacon();
            _autoRefreshRunning = false;
        }

        /// <summary>
        /// Handles the "AttendancesProcessed" message. An error result returns at once, leaving the
        /// lists, error state and IsLoading untouched.
        /// </summary>
        private void UpdateData(ServiceResultMessage<List<StudentAttendance>> obj)
        {
            if (obj.HasError) return;
            
            Device.BeginInvokeOnMainThread(() =>
            {
                // A null Data still runs EvaluateData and clears IsLoading; only the merge is
                // skipped.
                if (obj.Data != null)
                {
                    var att = obj.Data;
                    AllAttendees.AddRange(att);
                    AllAttendees.RemoveRange(AllAttendees.Where(x => !att.Contains(x)));
                    FilterLists();
                }

                EvaluateData();
                IsLoading = false;
            });
        }
        
        /// <summary>
        /// Splits the roster by status: "Present" and "Late" go to the present set, and every other
        /// status, including "Absent" and "Not Required", goes to the absent set. Example: Present,
        /// Late, Absent and Not Required give 2 present and 2 absent.
        /// </summary>
        private void FilterLists()
        {
            var PresentAttendeesCol = new List<StudentAttendance>();
            var AbsentAttendeesCol = new List<StudentAttendance>();

            foreach (var att in AllAttendees)
            {
                if (att.AttendanceStatus == "Present" || att.AttendanceStatus == "Late")
                {
                    PresentAttendeesCol.Add(att);
                }
                else
                {
                    AbsentAttendeesCol.Add(att);
                }
            }
            
            // The existing present and absent collections are updated with the same
            // add-then-remove merge rather than replaced, so the instances the view is bound to
            // stay the same.
            PresentAttendees.AddRange(PresentAttendeesCol);
            PresentAttendees.RemoveRange(PresentAttendees.Where(x => !PresentAttendeesCol.Contains(x)));
            AbsentAttendees.AddRange(AbsentAttendeesCol);
            AbsentAttendees.RemoveRange(AbsentAttendees.Where(x => !AbsentAttendeesCol.Contains(x)));
            
            AllAttendees.ToList().ForEach(x => x.AttendanceStatusSetup = x.AttendanceStatus);
            
            // Ends by refreshing the shown list, totals and toggle from the new sets.
            SetListViewSource();
        }

        /// <summary>
        /// Marks every student in the selected segment present or absent after the user confirms a
        /// prompt.
        /// </summary>
        private void AllToggleTapped()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var attendanceList = new List<StudentAttendance>();

                if (SelectedListSource == "All")
                {
                    // The list is a snapshot taken now, so the loop below updates exactly these
                    // students even if the sets change while the alert is open.
                    attendanceList = AllAttendees.ToList();
                }
                else if (SelectedListSource == "Present")
                {
                    attendanceList = PresentAttendees.ToList();
                }
                else
                {
                    attendanceList = AbsentAttendees.ToList();
                }

                if (attendanceList.Any())
                {
                    // The prompt wording follows the toggle colour: gray offers to mark all
                    // present, and any other colour offers to mark all absent.
                    var alert = new DisplayAlert
                    {
                        Message = AllToggleColor == Color.Gray
                            ? "Are you sure you want to mark all students as present?"
                            : "Are you sure you want to mark all students as absent?",
                        Accept = "I'm sure!"
                    };

                    alert.OnCompleted += async accept =>
                    {
                        if (accept)
                        {
                            // The colour is read again when the answer arrives, and that reading
                            // picks the status applied to every student.
                            string state = AllToggleColor == Color.Gray ? "Present" : "Absent";
                            
                            foreach (var stud in attendanceList)
                            {
                                // Updates are awaited one at a time in list order.
                                await _SAMSessionManager.UpdateStudentAttendance(stud.SessionRef, stud.StudentId, state);
                            }
                            
                            var att = await _SAMSessionManager.GetSessionAttendancesAsync(SessionRef, false);
                            // The roster is cleared and refilled with the fresh fetch rather than
                            // merged, so AllAttendees matches the fetch exactly before filtering.
                            AllAttendees.Clear();
                            AllAttendees.AddRange(att);
                            FilterLists();
                        }
                    };
                    

                    // The alert goes out as a "ShowAlert" message from this view model for a
                    // subscriber to display.
                    MessagingCenter.Send(this, "ShowAlert", alert);
                }
            });
        }

        /// <summary>
        /// Applies a given status to one student by id on the main thread; an unknown id does
        /// nothing. Unlike the tap command, it applies any status without a "Not Required" check.
        /// </summary>
        public void UpdateStudent(string studentId, string attendanceStatus)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var student = AllAttendees.FirstOrDefault(x => x.StudentId == studentId);
                if (student != null)
                {
                    student.UpdateAttendanceStatus(attendanceStatus);
                    _SAMSessionManager.UpdateAttendance(student);
                    student.AttendanceStatusSetup = student.AttendanceStatus;
                    FilterLists();
                }
            });
        }
        
        /// <summary>
        /// Sets the error or data state from the three sets: an empty roster with both filtered
        /// sets empty gives HasError true and HasData false.
        /// </summary>
        private void EvaluateData()
        {
            NoData = !AllAttendees.Any() && !PresentAttendees.Any() && !AbsentAttendees.Any();
            NullData = AllAttendees == null && PresentAttendees == null && AbsentAttendees == null;

            if (NullData || NoData)
            {
                HasError = true;
                HasData = false;
            }
            else
            {
                HasError = false;
                HasData = true;
            }

            // The error texts are assigned on every call, whether or not HasError is set.
            ErrorMessage = "Error while fetching data";
            ErrorSubMessage = "You may not have a valid network connection or the data source may be unavailable";
        }

        public bool CanBroadcastingBeacon
        {
            get => _canBroadcastingBeacon;
            set
            {
                if (_canBroadcastingBeacon == value) return;
                _canBroadcastingBeacon = value;
                NotifyPropertyChanged(nameof(CanBroadcastingBeacon));
            }
        }

        /// <summary>
        /// Reflects the last availability reported by the camera helper's Initialised event, or
        /// true until it reports.
        /// </summary>
        public bool CanAccessCamera
        {
            get => _cameraAvailable;
        }

        public double BroadcastButtonOpacity
        {
            get => _broadcastButtonOpacity;
            set
            {
                if (_broadcastButtonOpacity == value) return;
                _broadcastButtonOpacity = value;
                NotifyPropertyChanged(nameof(BroadcastButtonOpacity));
            }
        }

        /// <summary>
        /// 1 when the camera is available and 0.5 when it is not, as set by the Initialised
        /// handler.
        /// </summary>
        public double CameraButtonOpacity
        {
            get => _cameraTranspancy;
        }

        public string IsBroadcastingBeaconIcon
        {
            get => _isBroadcastingBeaconIcon;
            private set
            {
                if (string.Equals(_isBroadcastingBeaconIcon, value, StringComparison.Ordinal)) return;
                _isBroadcastingBeaconIcon = value;
                NotifyPropertyChanged(nameof(IsBroadcastingBeaconIcon));
            }
        }
        
        public void StartBroadcastBeacon()
        {
            // The beacon is started with the current SessionRef.
            _BLEManager.StartBroadcastBLEBeacon(SessionRef);
            AnalyticsHelper.LogSAMSEvent("BLE Beacon");
        }

        public void StopBroadcastBeacon() => _BLEManager.StopBroadcastingBLEBeacon();

        public bool BLESupported => _BLEManager.BLESupported;
        public bool BluetoothOn => _BLEManager.BluetoothOn;

        /// <summary>
        /// Runs from OnAppearing and on each "AdvertisingBeacon" message. It awaits the BLE
        /// manager's configuration checks, then updates the button opacity, the broadcast icon and
        /// the availability flag.
        /// </summary>
        public async Task BroadcastChangedBeacon()
        {
            await _BLEManager.UpdateConfigurationChecks();

            // Opacity is read from CanBroadcastingBeacon as it stands before the last line of this
            // method assigns it.
            BroadcastButtonOpacity = CanBroadcastingBeacon  ? 1 : .5;
            IsBroadcastingBeaconIcon = !_BLEManager.IsBroadcastingBLEBeacon ? "\ue601" : "\ue602";
            CanBroadcastingBeacon = _BLEManager.IsBLEBroadcastingAvaialble;
        }
    }
}
