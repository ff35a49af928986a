/*
 * Drives a course detail page. LoadData fetches the course through the course manager and, for
 * students only, its module list. MessagingCenter handlers then apply later service results for
 * the course, the modules and bookmark add or remove. After each step the loading flags are copied
 * from the manager's refreshing flags, and EvaluateData picks between the data view and the error
 * view. Handlers are registered in OnAppearing and removed in OnDisappearing, and LoadData also
 * registers the course and modules handlers itself.
 */
using briviNex.Core.Models.Entities.YourCourse;
using System;
using System.Collections.Generic;
using System.Linq;
using briviNex.Core.Interfaces;
using Autofac;
using briviNex.Core.Helpers;
using Xamarin.Forms;
using briviNex.Core.Models.General;
using System.Collections.ObjectModel;

namespace briviNex.Core.Models.ViewModels
{
    public class YourCourseCourseDetailViewModel : BaseViewModel
    {
        #region Members

        /// <summary>
        /// Source of the course, its modules, bookmark calls and the IsRefreshing,
        /// IsModulesRefreshing and IsBookmarkRefreshing flags that all loading state below is
        /// copied from.
        /// </summary>
        private readonly IYourCourseCourseManager _courseDetailManager;
        private readonly IMoodleManager _moodleManager;
        private YourCourseCourse _course;
        private ObservableCollection<YourCourseModule> _modules;
        private bool _showModulesLoading;
        private bool _fabAddVisible;
        private bool _noData;
        private bool _hasData;
        private bool _hasError;
        private string _errorMessage;
        private string _errorSubMessage;

        #endregion

        #region Properties

        public YourCourseCourse Course
        {
            get => _course;
            // No equality check, so every assignment, even of the same object, raises the three
            // derived properties and then Course itself.
            set { _course = value; OnPropertyChanged(nameof(HasLeader)); OnPropertyChanged(nameof(ProgrammeLeader)); OnPropertyChanged(nameof(HasStudentFilterOptions)); OnPropertyChanged(nameof(Course)); }
        }

        public ObservableCollection<YourCourseModule> Modules
        {
            get => _modules;
            // Equals compares references here, and every caller passes a new collection, so each
            // assignment notifies HasModules and HasNoModules.
            set { if (Equals(_modules, value)) return; _modules = value; OnPropertyChanged(nameof(HasModules)); OnPropertyChanged(nameof(HasNoModules)); OnPropertyChanged(nameof(Modules)); }
        }

        public bool HasLeader => Course?.ProgrammeLeader?.FirstOrDefault() != null;

        public bool HasModules => Modules != null && Modules.Any();

        /// <summary>
        /// True only when no modules are shown and neither loader is running. Example: an empty
        /// list with IsLoading false and ShowModulesLoading false gives true, while either loader
        /// being on gives false.
        /// </summary>
        public bool HasNoModules => !HasModules && !IsLoading && !ShowModulesLoading;

        public bool ShowModulesLoading
        {
            get => _showModulesLoading;
            set
            {
                if (_showModulesLoading == value) return;
                _showModulesLoading = value;
                OnPropertyChanged(nameof(HasNoModules));
                OnPropertyChanged(nameof(ShowModulesLoading));
            }
        }

        public YourCoursePerson ProgrammeLeader => Course?.ProgrammeLeader?.FirstOrDefault();

        public bool FabAddVisible
        {
            get => _fabAddVisible;
            set
            {
                if (_fabAddVisible == value) return;
                _fabAddVisible = value;
                // FabRemoveVisible is derived from this flag, so it is raised here rather than by
                // a setter of its own.
                OnPropertyChanged(nameof(FabRemoveVisible));
                OnPropertyChanged(nameof(FabAddVisible));
            }
        }

        /// <summary>
        /// Plain negation, so any case that hides the add button, including a null Course, makes
        /// this true.
        /// </summary>
        public bool FabRemoveVisible => !FabAddVisible;

        public bool NoData
        {
            get => _noData;
            set { if (_noData == value) return; _noData = value; OnPropertyChanged(nameof(NoData)); }
        }

        public bool HasData
        {
            get => _hasData;
            set { if (_hasData == value) return; _hasData = value; OnPropertyChanged(nameof(HasData)); }
        }

        public bool HasError
        {
            get => _hasError;
            set { if (_hasError == value) return; _hasError = value; OnPropertyChanged(nameof(HasError)); }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set { if (string.Equals(_errorMessage, value, StringComparison.Ordinal)) return; _errorMessage = value; OnPropertyChanged(nameof(ErrorMessage)); }
        }

        public string ErrorSubMessage
        {
            get => _errorSubMessage;
            set { if (string.Equals(_errorSubMessage, value, StringComparison.Ordinal)) return; _errorSubMessage = value; OnPropertyChanged(nameof(ErrorSubMessage)); }
        }

        public bool DetailsVisible => HasData;

        /// <summary>
        /// Needs all three option lists to be non-empty. A null list makes `?.Any()` null, and the
        /// `== true` test turns that into false.
        /// </summary>
        public bool HasStudentFilterOptions => (Course?.AttendanceModeOptions?.Any() == true)
                                        && (Course?.YearOptions?.Any() == true)
                                        && (Course?.OccurrencesOptions?.Any() == true);

        #endregion

        #region Constructor

        /// <summary>
        /// Dependencies come from the app-wide Autofac container rather than the constructor, so
        /// the container must be built before this view model is created.
        /// </summary>
        public YourCourseCourseDetailViewModel()
        {
            _courseDetailManager = AppContainer.Container.Resolve<IYourCourseCourseManager>();
            _moodleManager = AppContainer.Container.Resolve<IMoodleManager>();
        }

        #endregion

        #region Methods

        public override void OnAppearing()
        {
            base.OnAppearing();

            // LoadData may already have registered these two handlers. Unsubscribing before
            // subscribing again keeps them from being registered twice.
            MessagingCenter.Unsubscribe<ServiceResultMessage<YourCourseCourse>>(this, "uk.ac.melvorix.ac.service.yourcourse.coursedetail");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<YourCourseModule>>>(this, "uk.ac.melvorix.ac.service.yourcourse.course.modules");
            MessagingCenter.Subscribe<ServiceResultMessage<YourCourseCourse>>(this, "uk.ac.melvorix.ac.service.yourcourse.coursedetail", UpdateData);
            MessagingCenter.Subscribe<ServiceResultMessage<List<YourCourseModule>>>(this, "uk.ac.melvorix.ac.service.yourcourse.course.modules", UpdateModulesData);
            MessagingCenter.Subscribe<ServiceResultMessage<YourCourseCourse>>(this, "uk.ac.melvorix.ac.service.yourcourse.coursebookmark.add", UpdateAddBookmark);
            MessagingCenter.Subscribe<ServiceResultMessage<string>>(this, "uk.ac.melvorix.ac.service.yourcourse.coursebookmark.remove", UpdateRemoveBookmark);

            Helpers.AnalyticsHelper.LogPageNavigation("Your Course Course Detail Page");
        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<ServiceResultMessage<YourCourseCourse>>(this, "uk.ac.melvorix.ac.service.yourcourse.coursedetail");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<YourCourseModule>>>(this, "uk.ac.melvorix.ac.service.yourcourse.course.modules");
            MessagingCenter.Unsubscribe<ServiceResultMessage<YourCourseCourse>>(this, "uk.ac.melvorix.ac.service.yourcourse.coursebookmark.add");
            MessagingCenter.Unsubscribe<ServiceResultMessage<string>>(this, "uk.ac.melvorix.ac.service.yourcourse.coursebookmark.remove");
        }

        /// <summary>
        /// This is async void, so callers can't await it and an exception from the manager is not
        /// returned to them. The service result handlers are subscribed before the first await so
        /// that results published while the fetch is running are not missed.
        /// </summary>
        public async void LoadData(YourCourseCourse course)
        {
            MessagingCenter.Subscribe<ServiceResultMessage<YourCourseCourse>>(this, "uk.ac.melvorix.ac.service.yourcourse.coursedetail", UpdateData);
            MessagingCenter.Subscribe<ServiceResultMessage<List<YourCourseModule>>>(this, "uk.ac.melvorix.ac.service.yourcourse.course.modules", UpdateModulesData);
            Course = await _courseDetailManager.GetCourse(course);
            // Modules are fetched only for students. For other users Modules stays as it was, and
            // HasModules stays false if it was never set.
            if (AppSettings.PersonType == Enums.UserType.Student)
            {
                Modules = new ObservableCollection<YourCourseModule>(await _courseDetailManager.GetModules(course));
            }

            SetBookmarkedState();
            IsLoading = _courseDetailManager.IsRefreshing;
            // The modules spinner shows only when modules are refreshing and the whole course is
            // not. Example: IsModulesRefreshing true with IsRefreshing true gives false, and the
            // page-wide IsLoading covers both.
            ShowModulesLoading = _courseDetailManager.IsModulesRefreshing && !_courseDetailManager.IsRefreshing;
            EvaluateData();
        }

        /// <summary>
        /// On an error result the previous Course is kept, but the loading flags and the error/data
        /// state are still recomputed from the manager.
        /// </summary>
        private void UpdateData(ServiceResultMessage<YourCourseCourse> obj)
        {
            if (!obj.HasError)
            {
                Course = obj.Data;

                SetBookmarkedState();
            }

            IsLoading = _courseDetailManager.IsRefreshing;
            ShowModulesLoading = _courseDetailManager.IsModulesRefreshing && !_courseDetailManager.IsRefreshing;
            EvaluateData();
        }

        /// <summary>
        /// EvaluateData is not called, because the error/data state depends only on Course and
        /// IsLoading.
        /// </summary>
        private void UpdateModulesData(ServiceResultMessage<List<YourCourseModule>> obj)
        {
            if (!obj.HasError)
            {
                Modules = new ObservableCollection<YourCourseModule>(obj.Data);
            }

            ShowModulesLoading = _courseDetailManager.IsModulesRefreshing && !_courseDetailManager.IsRefreshing;
        }

        /// <summary>
        /// The manager decides whether to add or remove. The outcome arrives later through
        /// UpdateAddBookmark or UpdateRemoveBookmark.
        /// </summary>
        public void AddRemoveBookmark()
        {
            _courseDetailManager.AddRemoveBookmark(Course);
            IsLoading = _courseDetailManager.IsBookmarkRefreshing || _courseDetailManager.IsRefreshing;
        }

        private void UpdateAddBookmark(ServiceResultMessage<YourCourseCourse> obj)
        {
            if (!obj.HasError)
            {
                // Changes the current Course object in place, so Course must already be set. The
                // Course setter does not run, so only the FAB flags are refreshed.
                Course.Bookmarked = true;

                SetBookmarkedState();
            }

            IsLoading = _courseDetailManager.IsBookmarkRefreshing || _courseDetailManager.IsRefreshing;
        }

        private void UpdateRemoveBookmark(ServiceResultMessage<string> obj)
        {
            if (!obj.HasError)
            {
                Course.Bookmarked = false;

                SetBookmarkedState();
            }

            IsLoading = _courseDetailManager.IsBookmarkRefreshing || _courseDetailManager.IsRefreshing;
        }

        private void SetBookmarkedState()
        {
            // The add button is shown only to staff viewing a loaded course that is not yet
            // bookmarked. Students and a null Course get false.
            FabAddVisible = AppSettings.PersonType == Enums.UserType.Staff && Course != null && !Course.Bookmarked;
        }

        private void EvaluateData()
        {
            // Reports an error only when the fetch has finished without a usable course. A null
            // Course or null Title while IsLoading is true still counts as HasData, so the page
            // shows its details area during loading.
            if ((Course == null || Course.Title == null) && !IsLoading)
            {
                HasError = true;
                HasData = false;
            }
            else
            {
                HasError = false;
                HasData = true;
            }
            // DetailsVisible is computed from HasData and has no setter, so it is raised by hand
            // after HasData may have changed.
            OnPropertyChanged(nameof(DetailsVisible));

            // The error text is assigned on every evaluation, whether or not there is an error.
            // The ordinal-equality setters raise a change only the first time.
            ErrorMessage = "Error while fetching data";
            ErrorSubMessage = "You may not have a valid network connection or the data source may be unavailable";
        }

        #endregion
    }
}
