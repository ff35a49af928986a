/*
 * Drives a course dashboard screen: OnAppearing subscribes to dashboard result messages and calls
 * LoadData, and UpdateData applies later messages by building a new dashboard with its lists
 * sorted. Both paths run on the main thread, copy the manager's IsRefreshing flag into IsLoading
 * and then run EvaluateData to set the error and data flags. Dashboard and IsLoading each raise
 * notices for CourseListVisible and EmptyCourseListVisible, which derive from both.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Autofac;
using briviNex.Core.Annotations;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.General;
using briviNex.Core.Models.General.YourCourse;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class YourCourseViewModel : BaseViewModel
    {
        #region "Private Attributes"

        private readonly IYourCourseDashboardManager _dashboardManager;
        private YourCourseDashboard _dashboard;
        /// <summary>
        /// Backing field for this class's own IsLoading, which also feeds the two list visibility
        /// values.
        /// </summary>
        private bool _isLoading;
        private bool _hasData;
        private bool _hasError;
        private string _errorMessage;
        private string _errorSubMessage;

        #endregion

        #region "Properties"

        /// <summary>
        /// No equality check: every assignment, even of the same instance, raises all three
        /// notices.
        /// </summary>
        public YourCourseDashboard Dashboard
        {

            get => _dashboard;
           set
            {
                _dashboard = value;
                OnPropertyChanged(nameof(CourseListVisible));
                OnPropertyChanged(nameof(EmptyCourseListVisible));
                OnPropertyChanged(nameof(Dashboard));
            }
        }

        public bool IsLoading
        {
            get => _isLoading;
           set
            {
                if (_isLoading == value) return;
                _isLoading = value;
                OnPropertyChanged(nameof(CourseListVisible));
                OnPropertyChanged(nameof(EmptyCourseListVisible));
                OnPropertyChanged(nameof(IsLoading));
            }
        }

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

        public string ErrorMessage
        {
            get => _errorMessage;
           set
            {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal)) return;
                _errorMessage = value;
                OnPropertyChanged(nameof(ErrorMessage));
            }
        }

        public string ErrorSubMessage
        {
            get => _errorSubMessage;
           set
            {
                if (string.Equals(_errorSubMessage, value, StringComparison.Ordinal)) return;
                _errorSubMessage = value;
                OnPropertyChanged(nameof(ErrorSubMessage));
            }
        }

        /// <summary>
        /// Example: IsLoading false with an empty Courses list gives CourseListVisible false and
        /// EmptyCourseListVisible true; while IsLoading is true both are false.
        /// </summary>
        public bool CourseListVisible => !IsLoading && Dashboard.Courses != null && Dashboard.Courses.Count > 0;
        public bool EmptyCourseListVisible => !IsLoading && !CourseListVisible;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Starts with a non-null dashboard whose lists are null, so CourseListVisible can be read
        /// by bindings before any data arrives and evaluates to false.
        /// </summary>
        public YourCourseViewModel()
        {
            _dashboardManager = AppContainer.Container.Resolve<IYourCourseDashboardManager>();
            Dashboard = new YourCourseDashboard
            {
                Courses = null,
                Modules = null,
                Students = null
            };
        }

        #endregion

        #region "Public methods"

        #region "Used for life-cycle events"

        public override void OnAppearing()
        {
            base.OnAppearing();

            // Subscribing before LoadData lets a dashboard message sent while the fetch runs be
            // handled by UpdateData.
            MessagingCenter.Subscribe<ServiceResultMessage<YourCourseDashboard>>(this,
                "uk.ac.melvorix.ac.service.yourcourse.dashboard",
                UpdateData);

            LoadData();

            AnalyticsHelper.LogPageNavigation("Your Course Dashboard Page");
        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<ServiceResultMessage<YourCourseDashboard>>(this,
                "uk.ac.melvorix.ac.service.yourcourse.dashboard");
        }

        #endregion

        #region "LoadData/ UpdateData"

        public void LoadData()
        {
            // The lambda is async, so BeginInvokeOnMainThread returns before GetData completes;
            // the assignments and their change notices then happen on the UI thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                Dashboard = await _dashboardManager.GetData();

                IsLoading = _dashboardManager.IsRefreshing;
                EvaluateData();
            });
        }

        private void UpdateData(ServiceResultMessage<YourCourseDashboard> obj)
        {
            // MessagingCenter calls the handler on the sender's thread, so the update is moved
            // onto the main thread before touching bound properties.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (!obj.HasError)
                {
                    // Building a new instance rather than changing the old one makes the Dashboard
                    // setter raise its notices. Each list is sorted with the default comparer for
                    // its key; a null list stays null, and Settings is carried over unchanged.
                    Dashboard = new YourCourseDashboard
                    {
                        Settings = obj.Data.Settings,
                        Courses = obj.Data.Courses?.OrderBy(x => x.Title).ToList(),
                        Modules = obj.Data.Modules?.OrderBy(x => x.Title).ToList(),
                        Students = obj.Data.Students?.OrderBy(x => x.Name).ToList()
                    };
                }

                IsLoading = _dashboardManager.IsRefreshing;
                EvaluateData();
            });
        }

        #endregion

        #endregion

        #region "Helper methods"

        /// <summary>
        /// Only Courses decides the outcome: a null Courses list is an error even while loading,
        /// while an empty list counts as data. Modules and Students are not checked.
        /// </summary>
        private void EvaluateData()
        {
            if (Dashboard?.Courses == null)
            {
                HasError = true;
                HasData = false;
            }
            else
            {
                HasError = false;
                HasData = true;
            }

            ErrorMessage = "Error while fetching data";
            ErrorSubMessage = "You may not have a valid network connection or the data source may be unavailable";
        }

        #endregion
    }
}
