namespace briviNex.Core.Models.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Autofac;
    using Entities.YourCourse;
    using Helpers;
    using General;
    using Interfaces;
    using Xamarin.Forms;

    /// <summary>
    /// Your course student list view model.
    /// </summary>
    public class YourCourseStudentListViewModel : BaseViewModel
    {
        #region private fields

        /// <summary>
        /// The course manager.
        /// </summary>
        private readonly IYourCourseCourseManager _courseManager;

        /// <summary>
        /// The module manager.
        /// </summary>
        private readonly IYourCourseModuleManager _moduleManager;

        /// <summary>
        /// Course and Module are only assigned through SetCourse and SetModule, and each of those
        /// clears the other, so at most one of them is non-null at a time.
        /// </summary>
        private YourCourseCourse _course;
        private YourCourseModule _module;
        private bool _showCourseFilters;
        private string _heading;
        private ObservableCollection<YourCourseStudent> _students;
        private bool _noData;
        private bool _hasData;
        private bool _hasError;
        private string _errorMessage;
        private string _errorSubMessage;

        #endregion


        #region bindable properties

        /// <summary>
        /// Gets the course.
        /// </summary>
        /// <value>The course.</value>
        public YourCourseCourse Course {
            get => _course;
            private set {
                // Equals gives reference equality unless the entity overrides it, so assigning the
                // same course again raises no notification.
                if (Equals(_course, value)) return;
                _course = value;
                OnPropertyChanged(nameof(Course));
            }
        }

        /// <summary>
        /// Gets the module.
        /// </summary>
        /// <value>The module.</value>
        public YourCourseModule Module {
            get => _module;
            private set {
                if (Equals(_module, value)) return;
                _module = value;
                OnPropertyChanged(nameof(Module));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the course filter options are shown.
        /// </summary>
        /// <value><c>true</c> if the course filter options are shown; otherwise, <c>false</c>.</value>
        public bool ShowCourseFilters {
            get => _showCourseFilters;
            set {
                if (_showCourseFilters == value) return;
                _showCourseFilters = value;
                OnPropertyChanged(nameof(ShowCourseFilters));
            }
        }

        /// <summary>
        /// Gets or sets the selected year.
        /// </summary>
        /// <value>The selected year.</value>
        private SelectListItem _selectedYear;
        /// <summary>
        /// Changing any of the three filters runs GetData at once, so every distinct selection
        /// starts a new fetch.
        /// </summary>
        public SelectListItem SelectedYear {
            get {
                return _selectedYear;
            }
            set {
                // Re-selecting an item that is equal to the current one returns here and does not
                // fetch again.
                if (Equals(_selectedYear, value)) return;
                _selectedYear = value;
                OnPropertyChanged(nameof(SelectedYear));
                GetData();
            }
        }

        /// <summary>
        /// Gets or sets the selected attendance.
        /// </summary>
        /// <value>The selected attendance.</value>
        private SelectListItem _selectedAttendance;
        public SelectListItem SelectedAttendance {
            get {
                return _selectedAttendance;
            }
            set {
                if (Equals(_selectedAttendance, value)) return;
                _selectedAttendance = value;
                OnPropertyChanged(nameof(SelectedAttendance));
                GetData();
            }
        }

        /// <summary>
        /// Gets or sets the selected occurrence.
        /// </summary>
        /// <value>The selected occurrence.</value>
        private SelectListItem _selectedOccurrence;
        public SelectListItem SelectedOccurrence {
            get {
                return _selectedOccurrence;
            }
            set {
                if (Equals(_selectedOccurrence, value)) return;
                _selectedOccurrence = value;
                OnPropertyChanged(nameof(SelectedOccurrence));
                GetData();
            }
        }

        /// <summary>
        /// Gets or sets the heading.
        /// </summary>
        /// <value>The heading.</value>
        public string Heading {
            get => _heading;
            set {
                // Ordinal comparison, so a heading that differs only in case still counts as a
                // change and raises a notification.
                if (string.Equals(_heading, value, StringComparison.Ordinal)) return;
                _heading = value;
                OnPropertyChanged(nameof(Heading));
            }
        }

        /// <summary>
        /// Gets or sets the students.
        /// </summary>
        /// <value>The students.</value>
        public ObservableCollection<YourCourseStudent> Students {
            get => _students;
            set {
                if (Equals(_students, value)) return;
                _students = value;
                // StudentListVisible and StudentCountLabel are computed from Students, so they are
                // only refreshed when the whole collection is replaced. Adding to the existing
                // collection does not refresh them. With 3 students the label reads "Showing 3
                // students", and with null it reads "Showing 0 students".
                OnPropertyChanged(nameof(StudentListVisible));
                OnPropertyChanged(nameof(StudentCountLabel));
                OnPropertyChanged(nameof(Students));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the student list is visible.
        /// </summary>
        /// <value><c>true</c> if the student list is visible; otherwise, <c>false</c>.</value>
        public bool StudentListVisible => Students != null && Students.Any();

        /// <summary>
        /// Gets the student count label.
        /// </summary>
        /// <value>The student count label.</value>
        public string StudentCountLabel => "Showing " + (Students != null ? Students.Count : 0).ToString() + " students";




        /// <summary>
        /// Gets or sets the no data flag.
        /// </summary>
        public bool NoData {
            get => _noData;
            set {
                if (_noData == value) return;
                _noData = value;
                OnPropertyChanged(nameof(NoData));
            }
        }

        /// <summary>
        /// Gets or sets the has data.
        /// </summary>
        public bool HasData {
            get => _hasData;
            set {
                if (_hasData == value) return;
                _hasData = value;
                OnPropertyChanged(nameof(HasData));
            }
        }

        /// <summary>
        /// Gets or sets the has error.
        /// </summary>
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
        public string ErrorSubMessage {
            get => _errorSubMessage;
            set {
                if (string.Equals(_errorSubMessage, value, StringComparison.Ordinal)) return;
                _errorSubMessage = value;
                OnPropertyChanged(nameof(ErrorSubMessage));
            }
        }

        #endregion



        /// <summary>
        /// Initializes a new instance of the <see cref="T:briviNex.Core.Models.ViewModels.YourCourseStudentListViewModel"/> class.
        /// </summary>
        public YourCourseStudentListViewModel()
        {
            // The managers are resolved from the container at construction time, so the container
            // must be built before this view model is created.
            _courseManager = AppContainer.Container.Resolve<IYourCourseCourseManager>();
            _moduleManager = AppContainer.Container.Resolve<IYourCourseModuleManager>();
        }


        /// <summary>
        /// Raises the page is shown event.
        /// </summary>
        public override void OnAppearing()
        {
            base.OnAppearing();
            // Unsubscribing first means UpdateData is registered only once per message, even when
            // SetCourse or SetModule has already subscribed.
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<YourCourseStudent>>>(this, "uk.ac.melvorix.ac.service.yourcourse.course.students");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<YourCourseStudent>>>(this, "uk.ac.melvorix.ac.service.yourcourse.module.students");
            MessagingCenter.Subscribe<ServiceResultMessage<List<YourCourseStudent>>>(this, "uk.ac.melvorix.ac.service.yourcourse.course.students", UpdateData);
            MessagingCenter.Subscribe<ServiceResultMessage<List<YourCourseStudent>>>(this, "uk.ac.melvorix.ac.service.yourcourse.module.students", UpdateData);
            AnalyticsHelper.LogPageNavigation("Your Course Student List Page");

        }

        /// <summary>
        /// Raises the page is removed event.
        /// </summary>
        public override void OnDisappearing()
        {
            base.OnDisappearing();
            // Results that arrive while the page is hidden are not applied, and OnAppearing does
            // not fetch again.
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<YourCourseStudent>>>(this, "uk.ac.melvorix.ac.service.yourcourse.course.students");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<YourCourseStudent>>>(this, "uk.ac.melvorix.ac.service.yourcourse.module.students");
        }

        /// <summary>
        /// Sets the course.
        /// </summary>
        /// <param name="course">Course.</param>
        public void SetCourse(YourCourseCourse course)
        {
            // The course must not be null, because its option lists are read straight after this.
            Course = course;
            Module = null;

            ShowCourseFilters = true;
            // Writing the backing fields directly avoids running GetData once for each filter
            // while the filters are only partly set. One GetData call at the end does the fetch.
            // An empty option list leaves its filter null, and then GetData requests nothing for
            // the course.
            _selectedYear = Course.YearOptions.FirstOrDefault();
            _selectedAttendance = Course.AttendanceModeOptions.FirstOrDefault();
            _selectedOccurrence = Course.OccurrencesOptions.FirstOrDefault();
            // Subscribing before the request means a reply sent straight away is still received.
            MessagingCenter.Subscribe<ServiceResultMessage<List<YourCourseStudent>>>(this, "uk.ac.melvorix.ac.service.yourcourse.course.students", UpdateData);
            GetData();
        }

        /// <summary>
        /// Sets the module.
        /// </summary>
        /// <param name="module">Module.</param>
        public void SetModule(YourCourseModule module)
        {
            Module = module;
            // Clearing Course matters, because GetData checks Course before Module.
            Course = null;

            // Module lists have no year, attendance or occurrence filters.
            ShowCourseFilters = false;
            MessagingCenter.Subscribe<ServiceResultMessage<List<YourCourseStudent>>>(this, "uk.ac.melvorix.ac.service.yourcourse.module.students", UpdateData);
            GetData();
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        public void GetData()
        {
            if (Course != null)
            {
                // All three filters are needed to request course students. If any is null, no
                // request is made, but the heading is still set.
                if (SelectedYear != null && SelectedOccurrence != null && SelectedAttendance != null)
                {
                    _courseManager.GetStudents(Course, SelectedYear.Value, SelectedOccurrence.Value, SelectedAttendance.Value);
                }
                Heading = Course.Title;
            }
            else if (Module != null)
            {
                _moduleManager.GetStudents(Module);
                Heading = Module.Title;
            }

            // Set before EvaluateData, which reads IsLoading to decide whether a null list is an
            // error or still pending.
            IsLoading = _courseManager.IsStudentsRefreshing || _moduleManager.IsStudentsRefreshing;
            EvaluateData();
        }

        /// <summary>
        /// Updates the data.
        /// </summary>
        /// <param name="obj">Object.</param>
        private void UpdateData(ServiceResultMessage<List<YourCourseStudent>> obj)
        {
            // Both the course and the module messages land here, so whichever reply arrives last
            // sets the list.
            if (!obj.HasError)
            {
                Students = new ObservableCollection<YourCourseStudent>(obj.Data);
            }
            else
            {
                // Null marks a failed fetch. EvaluateData shows it as an error only once nothing
                // is refreshing.
                Students = null;
            }
            IsLoading = _courseManager.IsStudentsRefreshing || _moduleManager.IsStudentsRefreshing;
            EvaluateData();
        }


        /// <summary>
        /// Evaluates the data.
        /// </summary>
        private void EvaluateData()
        {
            // An error is shown only when there is no list and nothing is loading. An empty list
            // counts as data: HasData is true while StudentListVisible is false.
            if (Students == null && !IsLoading)
            {
                HasError = true;
                HasData = false;
            }
            else
            {
                HasError = false;
                HasData = true;
            }

            // The messages are always set, and HasError alone decides whether they are shown.
            ErrorMessage = "Error while fetching data";
            ErrorSubMessage = "You may not have a valid network connection or the data source may be unavailable";
        }

    }
}
