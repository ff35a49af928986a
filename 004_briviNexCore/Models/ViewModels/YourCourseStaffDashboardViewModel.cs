namespace briviNex.Core.Models.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Autofac;
    using Helpers;
    using General;
    using General.YourCourse;
    using Interfaces;
    using Xamarin.Forms;

    /// <summary>
    /// Your course staff dashboard view model.
    /// </summary>
    public class YourCourseStaffDashboardViewModel : BaseViewModel
    {
        #region private fields

        /// <summary>
        /// The dashboard manager.
        /// </summary>
        private readonly IYourCourseDashboardManager _dashboardManager;

        private YourCourseDashboard _dashboard;
        private ObservableCollection<YourCourseCourseGroup> _groupedCourses;
        private bool _noData;
        private bool _hasData;
        private bool _hasError;
        private string _errorMessage;
        private string _errorSubMessage;
        private int _segmentedIndex;
        private List<string> _segmentSource;
        private bool _coursesSegmentVisible;
        private bool _modulesSegmentVisible;
        private bool _studentsSegmentVisible;

        #endregion


        #region bindable properties

        /// <summary>
        /// Gets or sets the dashboard.
        /// </summary>
        /// <value>The dashboard.</value>
        public YourCourseDashboard Dashboard {
            get => _dashboard;
            set {
                // Dashboard is read by the six list-visibility getters without a null check, so it
                // must hold an instance. The constructor sets a placeholder for that reason.
                _dashboard = value;
                // Each list-visibility flag depends on Dashboard, so all of them are re-raised on
                // every assignment. There is no equality check.
                OnPropertyChanged(nameof(CourseListVisible));
                OnPropertyChanged(nameof(EmptyCourseListVisible));
                OnPropertyChanged(nameof(ModuleListVisible));
                OnPropertyChanged(nameof(EmptyModuleListVisible));
                OnPropertyChanged(nameof(StudentListVisible));
                OnPropertyChanged(nameof(EmptyStudentListVisible));
                OnPropertyChanged(nameof(Dashboard));
            }
        }

        /// <summary>
        /// Gets or sets the grouped courses.
        /// </summary>
        /// <value>The grouped courses.</value>
        public ObservableCollection<YourCourseCourseGroup> GroupedCourses {
            get => _groupedCourses;
            set {
                // Skips on the same reference only. SetGroupedLists always passes a new
                // collection, so it always raises.
                if (Equals(_groupedCourses, value)) return;
                _groupedCourses = value;
                OnPropertyChanged(nameof(GroupedCourses));
            }
        }

        /// <summary>
        /// Gets or sets the data is empty boolean.
        /// </summary>
        /// <value>The data is empty boolean.</value>
        public bool NoData {
            get => _noData;
            set {
                if (_noData == value) return;
                _noData = value;
                OnPropertyChanged(nameof(NoData));
            }
        }

        /// <summary>
        /// Gets or sets the has data boolean.
        /// </summary>
        /// <value>The has data boolean.</value>
        public bool HasData {
            get => _hasData;
            set {
                if (_hasData == value) return;
                _hasData = value;
                OnPropertyChanged(nameof(HasData));
            }
        }

        /// <summary>
        /// Gets or sets the has error boolean.
        /// </summary>
        /// <value>The has error boolean.</value>
        public bool HasError {
            get => _hasError;
            set {
                if (_hasError == value) return;
                _hasError = value;
                OnPropertyChanged(nameof(HasError));
            }
        }

        /// <summary>
        /// Gets or sets the error message.
        /// </summary>
        /// <value>The error message.</value>
        public string ErrorMessage {
            get => _errorMessage;
            set {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal)) return;
                _errorMessage = value;
                OnPropertyChanged(nameof(ErrorMessage));
            }
        }

        /// <summary>
        /// Gets or sets the error sub message.
        /// </summary>
        /// <value>The error sub message.</value>
        public string ErrorSubMessage {
            get => _errorSubMessage;
            set {
                if (string.Equals(_errorSubMessage, value, StringComparison.Ordinal)) return;
                _errorSubMessage = value;
                OnPropertyChanged(nameof(ErrorSubMessage));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the course list is visible.
        /// </summary>
        /// <value><c>true</c> if course list is visable; otherwise, <c>false</c>.</value>
        public bool CourseListVisible => !IsLoading && Dashboard.Courses != null && Dashboard.Courses.Count > 0;

        /// <summary>
        /// Gets a value indicating whether the empty course list is visible.
        /// </summary>
        /// <value><c>true</c> if empty course list is visable; otherwise, <c>false</c>.</value>
        public bool EmptyCourseListVisible => !IsLoading && !CourseListVisible;

        /// <summary>
        /// Gets a value indicating whether the module list is visible.
        /// </summary>
        /// <value><c>true</c> if module list is visable; otherwise, <c>false</c>.</value>
        public bool ModuleListVisible => !IsLoading && Dashboard.Modules != null && Dashboard.Modules.Count > 0;

        /// <summary>
        /// Gets a value indicating whether the empty module list is visible.
        /// </summary>
        /// <value><c>true</c> if empty module list is visable; otherwise, <c>false</c>.</value>
        public bool EmptyModuleListVisible => !IsLoading && !ModuleListVisible;

        /// <summary>
        /// Gets a value indicating whether the student list is visible.
        /// </summary>
        /// <value><c>true</c> if student list is visable; otherwise, <c>false</c>.</value>
        public bool StudentListVisible => !IsLoading && Dashboard.Students != null && Dashboard.Students.Count > 0;

        /// <summary>
        /// Gets a value indicating whether the empty student list is visible.
        /// </summary>
        /// <value><c>true</c> if empty student list is visable; otherwise, <c>false</c>.</value>
        public bool EmptyStudentListVisible => !IsLoading && !StudentListVisible;

        /// <summary>
        /// Gets or sets the index of the segmented.
        /// </summary>
        /// <value>The index of the segmented.</value>
        public int SegmentedIndex {
            get => _segmentedIndex;
            set {
                if (_segmentedIndex == value) return;
                _segmentedIndex = value;
                // CurrentSelection indexes SegmentSource by this value and must be re-read.
                OnPropertyChanged(nameof(CurrentSelection));
                OnPropertyChanged(nameof(SegmentedIndex));
            }
        }

        /// <summary>
        /// Gets or sets the segment source.
        /// </summary>
        /// <value>The segment source.</value>
        public List<string> SegmentSource {
            get => _segmentSource;
            set {
                if (Equals(_segmentSource, value)) return;
                _segmentSource = value;
                // CurrentSelection reads this list, so it changes whenever the list is replaced.
                OnPropertyChanged(nameof(CurrentSelection));
                OnPropertyChanged(nameof(SegmentSource));
            }
        }

        /// <summary>
        /// Gets the current selection.
        /// </summary>
        /// <value>The current selection.</value>
        public string CurrentSelection => SegmentSource != null ? SegmentSource[SegmentedIndex] : CoursesLabel;

        /// <summary>
        /// Gets or sets a value indicating whether the courses segment is visible.
        /// </summary>
        /// <value><c>true</c> if courses segment is visible; otherwise, <c>false</c>.</value>
        public bool CoursesSegmentVisible {
            get => _coursesSegmentVisible;
            set {
                if (_coursesSegmentVisible == value) return;
                _coursesSegmentVisible = value;
                OnPropertyChanged(nameof(CoursesSegmentVisible));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the modules segment is visible.
        /// </summary>
        /// <value><c>true</c> if modules segment is visible; otherwise, <c>false</c>.</value>
        public bool ModulesSegmentVisible {
            get => _modulesSegmentVisible;
            set {
                if (_modulesSegmentVisible == value) return;
                _modulesSegmentVisible = value;
                OnPropertyChanged(nameof(ModulesSegmentVisible));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the students segment is visible.
        /// </summary>
        /// <value><c>true</c> if students segment is visible; otherwise, <c>false</c>.</value>
        public bool StudentsSegmentVisible {
            get => _studentsSegmentVisible;
            set {
                if (_studentsSegmentVisible == value) return;
                _studentsSegmentVisible = value;
                OnPropertyChanged(nameof(StudentsSegmentVisible));
            }
        }

        /// <summary>
        /// Gets the segment clicked command.
        /// </summary>
        public Command Segment_Clicked { get; }

        #endregion


        /// <summary>
        /// Order gives the segment indices: 0 is Courses, 1 is Modules, 2 is Students.
        /// </summary>
        private readonly List<string> _segmentOptions = new List<string> { CoursesLabel, ModulesLabel, StudentsLabel };

        /// <summary>
        /// These labels are matched by SetListVisibility's switch. They must stay identical to the
        /// entries in _segmentOptions.
        /// </summary>
        public const string CoursesLabel = "Courses";
        public const string ModulesLabel = "Modules";
        public const string StudentsLabel = "Students";

        /// <summary>
        /// Initializes a new instance of the <see cref="T:briviNex.Core.Models.ViewModels.YourCourseStaffDashboardViewModel"/> class.
        /// </summary>
        public YourCourseStaffDashboardViewModel()
        {
            _dashboardManager = AppContainer.Container.Resolve<IYourCourseDashboardManager>();
            // Recomputes which segment's list is shown from the current SegmentedIndex.
            Segment_Clicked = new Command(SetListVisibility);

            // Placeholder with all lists null, so the visibility getters can run before the first
            // load finishes. Evaluated as is, it counts as NoData.
            Dashboard = new YourCourseDashboard {
                Courses = null,
                Modules = null,
                Students = null
           };
        }


        /// <summary>
        /// Raises the page is shown event.
        /// </summary>
        public override void OnAppearing()
        {
            base.OnAppearing();
            // Paired with the unsubscribe in OnDisappearing, so dashboard results reach this model
            // only while the page is shown.
            MessagingCenter.Subscribe<ServiceResultMessage<YourCourseDashboard>>(this, "uk.ac.melvorix.ac.service.yourcourse.dashboard", UpdateData);
            // A fresh copy each time, so the setter's reference check passes and later changes to
            // SegmentSource never alter _segmentOptions.
            SegmentSource = new List<string>(_segmentOptions);
            // LoadData and SetListVisibility both post their work to the main thread, so it
            // completes after this method returns.
            LoadData();
            SetListVisibility();
            AnalyticsHelper.LogPageNavigation("Your Course Dashboard Page");

        }

        /// <summary>
        /// Raises the page is removed event.
        /// </summary>
        public override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<ServiceResultMessage<YourCourseDashboard>>(this, "uk.ac.melvorix.ac.service.yourcourse.dashboard");
        }



        /// <summary>
        /// Loads the data.
        /// </summary>
        public void LoadData()
        {
            // Runs on the main thread, so the property changes raised below happen on the UI
            // thread.
            Device.BeginInvokeOnMainThread(async () => {
                Dashboard = await _dashboardManager.GetData();
                SetGroupedLists();
                // EvaluateData runs before IsLoading is refreshed, so it reads the previous
                // loading state.
                EvaluateData();
                IsLoading = _dashboardManager.IsRefreshing;
            });
        }

        /// <summary>
        /// Update the data from the message
        /// </summary>
        /// <param name="obj">Object.</param>
        private void UpdateData(ServiceResultMessage<YourCourseDashboard> obj)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (!obj.HasError)
                {
                    // A new dashboard with each list sorted: courses and modules by Title,
                    // students by Name. A null list stays null, so EvaluateData can still tell a
                    // missing section from an empty one.
                    var dashboard = new YourCourseDashboard {
                        Settings = obj.Data.Settings,
                        Courses = obj.Data.Courses?.OrderBy(x => x.Title).ToList(),
                        Modules = obj.Data.Modules?.OrderBy(x => x.Title).ToList(),
                        Students = obj.Data.Students?.OrderBy(x => x.Name).ToList(),
                    };
                    Dashboard = dashboard;
                    SetGroupedLists();
                }
                // On error the previous dashboard is kept. Only the error and loading state are
                // recomputed.
                EvaluateData();
                IsLoading = _dashboardManager.IsRefreshing;
            });
        }

        /// <summary>
        /// Sets the grouped lists.
        /// </summary>
        private void SetGroupedLists()
        {
            var groupedCourses = new List<YourCourseCourseGroup>();

            // Distinct years, newest first. For example, years "2019/20", "2020/21", "2020/21"
            // give groups "2020/21" then "2019/20". A null year sorts last. With no courses the
            // list is empty, and so is GroupedCourses.
            var academicYears = Dashboard?.Courses?.Select(x => x.AcademicYear).Distinct().OrderByDescending(x => x).ToList() ?? new List<string>();
            foreach (var year in academicYears)
            {
                // A null year gets a group of its own under a fixed title.
                var group = new YourCourseCourseGroup(year ?? "No academic year");

                // Courses can't be null here, because academicYears is non-empty only when Courses
                // exists. The == test also matches null years to the null group.
                Dashboard.Courses.Where(x => x.AcademicYear == year).ToList().ForEach(group.Add);
                groupedCourses.Add(group);
            }

            // Always a new collection, so bound views are replaced rather than updated item by
            // item.
            GroupedCourses = new ObservableCollection<YourCourseCourseGroup>(groupedCourses);
        }



        /// <summary>
        /// Handles the visible change.
        /// </summary>
        private void SetListVisibility()
        {
            Device.BeginInvokeOnMainThread(() => {
                // An out-of-range index or a missing SegmentSource leaves the current visibility
                // flags unchanged.
                if (SegmentSource != null && SegmentedIndex < SegmentSource.Count)
                {
                    switch (SegmentSource[SegmentedIndex])
                    {
                        case ModulesLabel:
                            CoursesSegmentVisible = false;
                            ModulesSegmentVisible = true;
                            StudentsSegmentVisible = false;
                            break;
                        case StudentsLabel:
                            CoursesSegmentVisible = false;
                            ModulesSegmentVisible = false;
                            StudentsSegmentVisible = true;
                            break;
                        // Covers the Courses label and any label not matched above.
                        default:
                            CoursesSegmentVisible = true;
                            ModulesSegmentVisible = false;
                            StudentsSegmentVisible = false;
                            break;
                    }
                }
            });
        }

        /// <summary>
        /// Evaluates the data.
        /// </summary>
        private void EvaluateData()
        {
            // True only when all three lists are null. A present but empty list counts as data. A
            // null Dashboard also gives true.
            NoData = Dashboard?.Courses == null && Dashboard?.Modules == null && Dashboard?.Students == null;

            // NoData alone is enough to enter the error state, even when Dashboard exists.
            if (Dashboard == null || NoData)
            {
                HasError = true;
                HasData = false;
            }
            else
            {
                HasError = false;
                HasData = true;
            }

            // Both texts are assigned on every evaluation, even when there is no error.
            ErrorMessage = "Error while fetching data";
            ErrorSubMessage = "You may not have a valid network connection or the data source may be unavailable";
        }



    }
}
