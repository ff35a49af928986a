/*
 * Drives a module detail page. LoadData fetches the module through the module manager, and
 * MessagingCenter handlers apply later module and bookmark results. IsLoading is copied from the
 * manager's refreshing flags after each step, and EvaluateData picks between the data view and the
 * error view. Handlers are registered in OnAppearing and removed in OnDisappearing, and LoadData
 * also registers the module detail handler.
 */
using briviNex.Core.Models.Entities.YourCourse;
using System;
using System.Linq;
using briviNex.Core.Interfaces;
using Autofac;
using briviNex.Core.Helpers;
using Xamarin.Forms;
using briviNex.Core.Models.General;
using briviNex.Core.Models.General.YourCourse;

namespace briviNex.Core.Models.ViewModels
{
    public class YourCourseModuleDetailViewModel : BaseViewModel
    {
        #region Members

        /// <summary>
        /// Provides the module, bookmark calls and the IsRefreshing and IsBookmarkRefreshing flags
        /// used for IsLoading.
        /// </summary>
        private readonly IYourCourseModuleManager _moduleDetailManager;
        private YourCourseModule _module;
        private bool _fabAddVisible;
        private bool _noData;
        private bool _hasData;
        private bool _hasError;
        private string _errorMessage;
        private string _errorSubMessage;

        #endregion

        #region Properties

        public YourCourseModule Module
        {
            get => _module;
            // No equality check, so every assignment raises ModuleLeader, HasLeader and Module.
            set { _module = value; OnPropertyChanged(nameof(ModuleLeader)); OnPropertyChanged(nameof(HasLeader)); OnPropertyChanged(nameof(Module)); }
        }

        public YourCoursePerson ModuleLeader => Module?.ModuleLeaders?.FirstOrDefault();

        /// <summary>
        /// Read from AppSettings on each access, with no change notification, so bindings see the
        /// user type from when they were evaluated.
        /// </summary>
        public bool IsStaff => AppSettings.PersonType == Enums.UserType.Staff;

        public bool IsStudent => AppSettings.PersonType == Enums.UserType.Student;

        public bool HasLeader => Module?.ModuleLeaders?.FirstOrDefault() != null;

        public bool FabAddVisible
        {
            get => _fabAddVisible;
            set
            {
                if (_fabAddVisible == value) return;
                _fabAddVisible = value;
                OnPropertyChanged(nameof(FabRemoveVisible));
                OnPropertyChanged(nameof(FabAddVisible));
            }
        }

        /// <summary>
        /// Needs staff as well as a hidden add button, so students see neither button. A staff user
        /// with a null Module sees this one.
        /// </summary>
        public bool FabRemoveVisible => !FabAddVisible && IsStaff;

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

        #endregion

        #region Constructor

        public YourCourseModuleDetailViewModel()
        {
            _moduleDetailManager = AppContainer.Container.Resolve<IYourCourseModuleManager>();
        }

        #endregion

        #region Methods

        public override void OnAppearing()
        {
            base.OnAppearing();

            MessagingCenter.Unsubscribe<ServiceResultMessage<YourCourseModule>>(this, "uk.ac.melvorix.ac.service.yourcourse.moduledetail");
            // Unsubscribing first keeps a handler already added by LoadData from being registered
            // twice.
            MessagingCenter.Subscribe<ServiceResultMessage<YourCourseModule>>(this, "uk.ac.melvorix.ac.service.yourcourse.moduledetail", UpdateData);
            MessagingCenter.Subscribe<ServiceResultMessage<YourCourseModule>>(this, "uk.ac.melvorix.ac.service.yourcourse.modulebookmark.add", UpdateAddBookmark);
            MessagingCenter.Subscribe<ServiceResultMessage<string>>(this, "uk.ac.melvorix.ac.service.yourcourse.modulebookmark.remove", UpdateRemoveBookmark);

            Helpers.AnalyticsHelper.LogPageNavigation("Your Course Module Detail Page");
        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<ServiceResultMessage<YourCourseModule>>(this, "uk.ac.melvorix.ac.service.yourcourse.moduledetail");
            MessagingCenter.Unsubscribe<ServiceResultMessage<YourCourseDashboard>>(this, "uk.ac.melvorix.ac.service.yourcourse.dashboard");
            MessagingCenter.Unsubscribe<ServiceResultMessage<YourCourseModule>>(this, "uk.ac.melvorix.ac.service.yourcourse.modulebookmark.add");
            MessagingCenter.Unsubscribe<ServiceResultMessage<string>>(this, "uk.ac.melvorix.ac.service.yourcourse.modulebookmark.remove");
        }

        /// <summary>
        /// This is async void, so callers can't await it. The detail handler is subscribed before
        /// the await so that a refresh published during the fetch is handled.
        /// </summary>
        public async void LoadData(YourCourseModule module)
        {
            MessagingCenter.Subscribe<ServiceResultMessage<YourCourseModule>>(this, "uk.ac.melvorix.ac.service.yourcourse.moduledetail", UpdateData);
            Module = await _moduleDetailManager.GetModule(module);

            SetBookmarkedState();
            IsLoading = _moduleDetailManager.IsRefreshing;
            EvaluateData();
        }

        private void UpdateData(ServiceResultMessage<YourCourseModule> obj)
        {
            if (!obj.HasError)
            {
                Module = obj.Data;

                SetBookmarkedState();
            }

            // On an error result the previous Module is kept, but IsLoading and the error/data
            // state are still recomputed.
            IsLoading = _moduleDetailManager.IsRefreshing;
            EvaluateData();
        }

        public void AddRemoveBookmark()
        {
            _moduleDetailManager.AddRemoveBookmark(Module);
            // Only the bookmark refresh flag is used here, so IsLoading can turn false while a
            // module refresh is still running.
            IsLoading = _moduleDetailManager.IsBookmarkRefreshing;
        }

        private void UpdateAddBookmark(ServiceResultMessage<YourCourseModule> obj)
        {
            if (!obj.HasError)
            {
                // Changes the current Module in place, so Module must be non-null when the result
                // arrives. The Module setter does not run, so only the FAB flags are refreshed.
                Module.Bookmarked = true;

                SetBookmarkedState();
            }

            IsLoading = _moduleDetailManager.IsBookmarkRefreshing;
        }

        private void UpdateRemoveBookmark(ServiceResultMessage<string> obj)
        {
            if (!obj.HasError)
            {
                Module.Bookmarked = false;

                SetBookmarkedState();
            }

            IsLoading = _moduleDetailManager.IsBookmarkRefreshing;
        }

        private void SetBookmarkedState()
        {
            // The add button is shown only to staff with a loaded, unbookmarked module.
            FabAddVisible = AppSettings.PersonType == Enums.UserType.Staff && Module != null && !Module.Bookmarked;
        }

        private void EvaluateData()
        {
            // Reports an error only when loading has finished without a module or without a Title.
            // While IsLoading is true it reports HasData even with no module yet.
            if ((Module == null || Module.Title == null) && !IsLoading)
            {
                HasError = true;
                HasData = false;
            }
            else
            {
                HasError = false;
                HasData = true;
            }

            // The error text is assigned on every evaluation, whether or not there is an error.
            // The ordinal-equality setters raise a change only the first time.
            ErrorMessage = "Error while fetching data";
            ErrorSubMessage = "You may not have a valid network connection or the data source may be unavailable";
        }

        #endregion
    }
}
