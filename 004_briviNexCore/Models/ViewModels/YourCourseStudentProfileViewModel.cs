/*
 * Drives a student profile screen: LoadData fetches the student through the manager, and later
 * results arrive as MessagingCenter messages handled by UpdateData, UpdateAddBookmark and
 * UpdateRemoveBookmark. Each path stores or updates the student, recomputes the add/remove
 * bookmark buttons through SetBookmarkedState and copies one of the manager's refresh flags into
 * IsLoading. Assigning Student raises change notices for every value derived from it, so bound
 * views re-read course and attendance state together. OnDisappearing removes all three message
 * subscriptions.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Autofac;
using briviNex.Core.Annotations;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Models.General;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class YourCourseStudentProfileViewModel : BaseViewModel
    {
        #region "Private Attributes"

        /// <summary>
        /// Resolved once in the constructor; it performs the fetch and bookmark calls and exposes
        /// the IsRefreshing and IsBookmarkRefreshing flags that the handlers below copy into
        /// IsLoading.
        /// </summary>
        private readonly IYourCourseStudentManager _studentDetailManager;
        private briviNex.Core.Models.Entities.YourCourse.YourCourseStudent _student;
        private bool _fabAddVisible;
        private bool _noData;
        private bool _hasData;
        private bool _hasError;
        private string _errorMessage;
        private string _errorSubMessage;

        #endregion

        #region "Properties"

        /// <summary>
        /// The setter has no equality check, so assigning the same instance still raises every
        /// notice; the derived properties below have no backing fields and rely on these notices to
        /// be re-read.
        /// </summary>
        public briviNex.Core.Models.Entities.YourCourse.YourCourseStudent Student
        {
            get => _student;
           set
            {
                _student = value;
                OnPropertyChanged(nameof(HasCourses));
                OnPropertyChanged(nameof(EmptyCourseListVisible));
                OnPropertyChanged(nameof(HasAttendanceInYear));
                OnPropertyChanged(nameof(HasAttendanceInLastTwoWeeks));
                OnPropertyChanged(nameof(LastAttendanceDate));
                OnPropertyChanged(nameof(HasLastAttendance));
                OnPropertyChanged(nameof(Student));
            }
        }

        /// <summary>
        /// A null Student, a null Courses list and an empty list all give false.
        /// </summary>
        public bool HasCourses
            => Student?.Courses != null && Student.Courses.Any();
        public bool EmptyCourseListVisible => !HasCourses;

        /// <summary>
        /// The two buttons are exclusive: FabRemoveVisible is the negation of this value, so its
        /// notice must be raised here as well or a bound view would keep the stale remove button.
        /// </summary>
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

        public bool FabRemoveVisible => !FabAddVisible;

        public bool HasAttendanceInYear => Student?.AttendanceInYear != null;

        public bool HasAttendanceInLastTwoWeeks => Student?.AttendanceLastTwoWeeks != null;

        /// <summary>
        /// Parses the stored text only in the exact form day/month/year followed by a 24-hour time
        /// with seconds, using the invariant culture, and returns just the day/month/year part; a
        /// null student, null text or any other format yields an empty string.
        /// </summary>
        public string LastAttendanceDate =>
            DateTime.TryParseExact(Student?.LastAttendanceDate, "dd/MM/yyyy HH:mm:ss",
                CultureInfo.InvariantCulture, DateTimeStyles.None, out var lastAttendanceDate)
                ? lastAttendanceDate.ToString("dd/MM/yyyy")
                : "";

        /// <summary>
        /// Repeats the parse used by LastAttendanceDate and also treats text that parses to
        /// DateTime.MinValue as no attendance, so a placeholder minimum timestamp does not show as
        /// a real visit.
        /// </summary>
        public bool HasLastAttendance => !string.IsNullOrEmpty(Student?.LastAttendanceDate) &&
                                         DateTime.TryParseExact(Student?.LastAttendanceDate, "dd/MM/yyyy HH:mm:ss",
                                             CultureInfo.InvariantCulture, DateTimeStyles.None, out var lastAttendance) &&
                                         lastAttendance != DateTime.MinValue;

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

        /// <summary>
        /// Ordinal comparison means no notice is raised when the text is unchanged, including when
        /// both values are null.
        /// </summary>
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

        #endregion

        #region "Constructors"

        /// <summary>
        /// Autofac's Resolve throws if no IYourCourseStudentManager is registered in the container,
        /// so construction fails rather than leaving the manager null.
        /// </summary>
        public YourCourseStudentProfileViewModel()
        {
            _studentDetailManager = AppContainer.Container.Resolve<IYourCourseStudentManager>();
        }

        #endregion

        #region "Public Methods"

        public override void OnAppearing()
        {
            base.OnAppearing();

            // Unsubscribing first clears any detail subscription already made by LoadData, so the
            // re-subscribe below does not leave UpdateData registered twice for the same key.
            MessagingCenter.Unsubscribe<ServiceResultMessage<briviNex.Core.Models.Entities.YourCourse.YourCourseStudent>>(this,
                "uk.ac.melvorix.ac.service.yourcourse.studentdetail");
            MessagingCenter.Subscribe<ServiceResultMessage<briviNex.Core.Models.Entities.YourCourse.YourCourseStudent>>(
                this, "uk.ac.melvorix.ac.service.yourcourse.studentdetail", UpdateData);
            MessagingCenter.Subscribe<ServiceResultMessage<briviNex.Core.Models.Entities.YourCourse.YourCourseStudent>>(
                this, "uk.ac.melvorix.ac.service.yourcourse.studentbookmark.add",
                UpdateAddBookmark);
            MessagingCenter.Subscribe<ServiceResultMessage<string>>(
                this, "uk.ac.melvorix.ac.service.yourcourse.studentbookmark.remove",
                UpdateRemoveBookmark);
            AnalyticsHelper.LogPageNavigation("Your Course Student Profile Page");
        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();

            // Removes the same three subscriptions made in OnAppearing so no handler runs while
            // the page is hidden.
            MessagingCenter.Unsubscribe<ServiceResultMessage<briviNex.Core.Models.Entities.YourCourse.YourCourseStudent>>(this,
                "uk.ac.melvorix.ac.service.yourcourse.studentdetail");
            MessagingCenter.Unsubscribe<ServiceResultMessage<briviNex.Core.Models.Entities.YourCourse.YourCourseStudent>>(
                this, "uk.ac.melvorix.ac.service.yourcourse.studentbookmark.add");
            MessagingCenter.Unsubscribe<ServiceResultMessage<string>>(
                this, "uk.ac.melvorix.ac.service.yourcourse.studentbookmark.remove");
        }

        #endregion

        #region "LoadData/UpdateData methods"

        /// <summary>
        /// Being async void, the caller does not wait for it; the steps after the await run once
        /// GetStudent completes. Subscribing before the fetch lets a detail message sent while the
        /// fetch is running reach UpdateData.
        /// </summary>
        public async void LoadData(briviNex.Core.Models.Entities.YourCourse.YourCourseStudent student)
        {
            MessagingCenter.Subscribe<ServiceResultMessage<briviNex.Core.Models.Entities.YourCourse.YourCourseStudent>>(
                this, "uk.ac.melvorix.ac.service.yourcourse.studentdetail", UpdateData);
            Student = await _studentDetailManager.GetStudent(student, false);
            SetBookmarkedState();
            // IsLoading must be set before EvaluateData, which reads it to decide whether a
            // missing student counts as an error.
            IsLoading = _studentDetailManager.IsRefreshing;
            EvaluateData();
        }

        /// <summary>
        /// On an error message the previous Student is kept; only the loading flag and the error
        /// and data flags are refreshed.
        /// </summary>
        private void UpdateData(ServiceResultMessage<briviNex.Core.Models.Entities.YourCourse.YourCourseStudent> obj)
        {
            if (!obj.HasError)
            {
                Student = obj.Data;
                SetBookmarkedState();
            }

            IsLoading = _studentDetailManager.IsRefreshing;
            EvaluateData();
        }

        #region "AddRemoveBookmark"

        /// <summary>
        /// The outcome is applied when an add or remove bookmark message arrives and is handled by
        /// the two methods below; until then IsLoading follows the bookmark refresh flag.
        /// </summary>
        public void AddRemoveBookmark()
        {
            _studentDetailManager.AddRemoveBookmark(Student);
            IsLoading = _studentDetailManager.IsBookmarkRefreshing;
        }

        /// <summary>
        /// Only the Bookmarked flag on the existing student is changed and the message payload is
        /// not read, so no Student notices are raised and only the bookmark buttons update.
        /// </summary>
        private void UpdateAddBookmark(ServiceResultMessage<briviNex.Core.Models.Entities.YourCourse.YourCourseStudent> obj)
        {
            if (!obj.HasError)
            {
                Student.Bookmarked = true;
                SetBookmarkedState();
            }

            IsLoading = _studentDetailManager.IsBookmarkRefreshing;
        }

        /// <summary>
        /// The payload of this message is a string and is not read; success alone clears the flag.
        /// </summary>
        private void UpdateRemoveBookmark(ServiceResultMessage<string> obj)
        {
            if (!obj.HasError)
            {
                Student.Bookmarked = false;
                SetBookmarkedState();
            }

            IsLoading = _studentDetailManager.IsBookmarkRefreshing;
        }

        /// <summary>
        /// Example: a staff user viewing a student with Bookmarked false gets FabAddVisible true
        /// and FabRemoveVisible false; after a successful add, Bookmarked becomes true and the two
        /// swap.
        /// </summary>
        private void SetBookmarkedState()
        {
            // Only staff can bookmark, also only bookmark if item is not bookmarked
            FabAddVisible = AppSettings.PersonType == Enums.UserType.Staff && Student != null && !Student.Bookmarked;
        }

        #endregion

        #endregion

        #region "Helper methods"

        /// <summary>
        /// An error is reported only when the student or its Name is missing and nothing is
        /// loading. For example, Student null with IsLoading true gives HasError false and HasData
        /// true; once loading ends with Student still null, the next call gives HasError true and
        /// HasData false. The message texts are assigned on every call, whatever the outcome.
        /// </summary>
        private void EvaluateData()
        {
            if ((Student == null || Student.Name == null) && !IsLoading)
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
