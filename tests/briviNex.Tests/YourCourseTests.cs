/*
 * Signs a user in against an in-process API server, or in test mode against mock services, and
 * then drives the YourCourse view models the way their pages do. Each page is resolved from the
 * Autofac container, the constructor's call runs, the test waits for the concurrency queue to
 * empty, and then OnAppearing is called. Most steps wait with Until on view-model state, because
 * the services answer through that queue asynchronously. SignIn rebuilds the container through
 * AppSetup and logs out first, so a test can sign in again against the same server and check what
 * the server kept. The From_the_start tests instead run the whole program from its first screen
 * through HomeTests.Run with a script of screen commands, then inspect the rendered screens.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Models.General.YourCourse;
using briviNex.Core.Models.Messages;
using briviNex.Core.Models.ViewModels;
using briviNex.Droid.Helpers.PushNotifications;
using briviNex.Server;
using Xamarin.Forms;
using Xunit;
using static briviNex.Core.Models.Enums;
using static briviNex.Tests.TestEnvironment;

namespace briviNex.Tests
{
    /// <summary>
    /// YourCourse for students and staff, through its view models as the pages drive them: what the page's constructor calls,
    /// then OnAppearing, then its commands and taps; against a server of the test's own, or through the mock services in test mode.
    /// </summary>
    public class YourCourseTests : IDisposable
    {
        /// <summary>Lets the services still queued finish, so that none reaches another test's server with this test's keys, and signs out.</summary>
        public void Dispose()
        {
            // Dispose is synchronous, so the waits block with Wait.
            Until(() => AppContainer.Container.Resolve<IConcurrencyQueue>().ServiceQueue.Length == 0).Wait();
            AppContainer.Container.Resolve<ILoginManager>().Logout().Wait();
            // Test mode is static; turning it off keeps the next test that signs in without it
            // away from the mock services.
            AppSettings.InTestMode = false;
        }

        /// <summary>Signs in (a staff member also accepts the data protection policy, as the DPA page does) and gives the server used.</summary>
        static async Task<string> SignIn(string username, bool testMode = false, bool acceptPolicy = true, string server = null)
        {
            // The first sign-in of a run has no container yet. Later ones let the old container's
            // queue drain before replacing it.
            if (AppContainer.Container != null)
                await Until(() => AppContainer.Container.Resolve<IConcurrencyQueue>().ServiceQueue.Length == 0);
            AppSettings.InTestMode = testMode;
            // A new server starts only when none is passed; passing the returned url back lets a
            // second sign-in reach the same stored data.
            AppSettings.ServerUrl = server ??= await ApiServer.Start();
            DependencyService.Register<FirebaseService>(); // the phone's push registration, which the Android start registers
            // Builds the container that every Resolve below reads.
            new AppSetup().Init();
            // Ends any earlier user's session before the new login.
            await AppContainer.Container.Resolve<ILoginManager>().Logout();
            // Login is not awaited; it counts as done once the display name is set.
            AppContainer.Container.Resolve<ILoginManager>().Login(username, "Password1");
            await Until(() => AppSettings.UserDisplayName != null);
            // Only staff accept the policy here, by opening the DPA view model, accepting and
            // closing it as the page would.
            if (AppSettings.PersonType == UserType.Staff && acceptPolicy)
            {
                var policy = Open<DPAPolicyViewModel>();
                policy.AcceptPolicy();
                await Until(() => AppContainer.Container.Resolve<IDPAManager>().AcceptedPolicy);
                policy.OnDisappearing();
            }
            return server;
        }

        /// <summary>The page's view model: what the page's constructor calls, then OnAppearing once the server here has answered what it asked.</summary>
        static T Open<T>(Action<T> constructor = null) where T : BaseViewModel
        {
            var viewModel = AppContainer.Container.Resolve<T>();
            constructor?.Invoke(viewModel);
            // Lets the requests queued by the constructor's call finish before OnAppearing, so
            // OnAppearing sees their results. The wait blocks with Wait because Open is
            // synchronous.
            Until(() => AppContainer.Container.Resolve<IConcurrencyQueue>().ServiceQueue.Length == 0).Wait();
            viewModel.OnAppearing();
            return viewModel;
        }

        static async Task<YourCourseStaffDashboardViewModel> Dashboard()
        {
            var dashboard = Open<YourCourseStaffDashboardViewModel>();
            // Waits until the list shows and loading has ended, then calls OnDisappearing as
            // leaving the page would.
            await Until(() => dashboard.CourseListVisible && !dashboard.IsLoading);
            dashboard.OnDisappearing();
            return dashboard;
        }

        [Fact]
        public async Task The_student_dashboard_lists_the_students_courses()
        {
            await SignIn("student1");

            var page = Open<YourCourseViewModel>();
            await Until(() => page.CourseListVisible);

            // The student is on exactly one course.
            Assert.Equal(new[] { "G400" }, page.Dashboard.Courses.Select(c => c.Code));
            Assert.False(page.EmptyCourseListVisible);
        }

        [Fact]
        public async Task A_students_course_shows_its_details_leader_and_modules_and_no_bookmark_button()
        {
            await SignIn("student1");

            // Only the code is given; the rest of the course comes from the server.
            var page = Open<YourCourseCourseDetailViewModel>(p => p.LoadData(new YourCourseCourse { Code = "G400" }));
            // Both the modules and the leader are waited for before any check.
            await Until(() => page.HasModules && page.HasLeader);

            Assert.True(page.DetailsVisible);
            Assert.Equal("Dr Helen Carter", page.ProgrammeLeader.Name);
            Assert.Equal(new[] { "CS4001", "CS4002", "CS4003" }, page.Modules.Select(m => m.Id));
            // A student gets no bookmark button.
            Assert.False(page.FabAddVisible);
        }

        [Fact]
        public async Task A_module_shows_its_leader_and_assignments_and_an_assignment_its_details()
        {
            await SignIn("student1");

            var page = Open<YourCourseModuleDetailViewModel>(p => p.LoadData(new YourCourseModule { Id = "CS4001", Occurrence = "A", PeriodSlot = "SEM1" }));
            // Module stays null until the server answers, hence the null-conditional.
            await Until(() => page.Module?.Assignments != null);
            // Assignments[1] is the module's second assignment.
            var assignment = Open<YourCourseAssignmentDetailViewModel>(p => p.LoadData(page.Module.Assignments[1]));
            // An assignment known only by its code shows the placeholder description.
            var bare = Open<YourCourseAssignmentDetailViewModel>(p => p.LoadData(new YourCourseAssignment { Code = "X1" }));

            Assert.Equal("Dr Helen Carter", page.ModuleLeader.Name);
            Assert.Equal("Examination", assignment.Assignment.Title);
            Assert.Equal("60%", assignment.WeightingDisplay);
            Assert.Equal("Not added", bare.Assignment.Description);
        }

        [Fact]
        public async Task Tapping_a_programme_or_module_leader_opens_their_directory_profile()
        {
            await SignIn("student1");

            var course = Open<YourCourseCourseDetailViewModel>(p => p.LoadData(new YourCourseCourse { Code = "G402" }));
            var module = Open<YourCourseModuleDetailViewModel>(p => p.LoadData(new YourCourseModule { Id = "CS4001", Occurrence = "A", PeriodSlot = "SEM1" }));
            // Both pages are opened before the one wait, so their requests run side by side.
            await Until(() => course.HasLeader && module.HasLeader);

            Assert.Equal("James Walker", await Profile(course.ProgrammeLeader.Id));
            Assert.Equal("Dr Helen Carter", await Profile(module.ModuleLeader.Id));
        }

        /// <summary>The name on the directory profile page that a leader's tap opens.</summary>
        static async Task<string> Profile(string loginId)
        {
            var profile = Open<DirectoryProfileViewModel>(p => p.LoadData(new UserProfile { LoginID = loginId }));
            // The wait requires this login id and a job title, so a profile that is set but not
            // yet fully loaded is not read.
            await Until(() => profile.DirectoryProfile?.LoginID == loginId && profile.DirectoryProfile.JobTitle != null);
            profile.OnDisappearing();
            return profile.DirectoryProfile.DisplayName;
        }

        [Fact]
        public async Task The_staff_dashboard_is_refused_until_the_policy_is_accepted_then_shows_the_bookmarks()
        {
            // This first sign-in skips the policy, so the dashboard's request is refused.
            var server = await SignIn("staff1", acceptPolicy: false);
            DPAMessage refused = null;
            // The refusal arrives as a DPAChanged message, and the handler keeps it for the
            // Encountered403 check.
            MessagingCenter.Subscribe<DPAMessage>(this, "DPAChanged", m => refused = m);
            var before = Open<YourCourseStaffDashboardViewModel>();
            await Until(() => refused != null && !before.IsLoading);
            // Unsubscribed before signing in again, so later policy messages do not replace the
            // captured refusal.
            MessagingCenter.Unsubscribe<DPAMessage>(this, "DPAChanged");
            before.OnDisappearing();

            // The same server, this time accepting the policy.
            await SignIn("staff1", server: server);
            var page = await Dashboard();
            page.SegmentedIndex = 2;
            // The command applies SegmentedIndex; index 2 is the students segment, as the asserts
            // below show.
            page.Segment_Clicked.Execute(null);

            Assert.True(refused.Encountered403);
            Assert.False(before.CourseListVisible);
            Assert.Equal(new[] { "G400" }, page.Dashboard.Courses.Select(c => c.Code));
            Assert.Equal(new[] { "Databases", "Programming Fundamentals" }, page.Dashboard.Modules.Select(m => m.Title));
            Assert.Equal(new[] { "2100456" }, page.Dashboard.Students.Select(s => s.Id));
            Assert.Equal("Students", page.CurrentSelection);
            Assert.True(page.StudentsSegmentVisible && !page.CoursesSegmentVisible);
        }

        /// <summary>
        /// Each row gives the search type, the field searched, the query and the result ids joined
        /// with commas, empty for none. A title word searched by course ID finds nothing, a
        /// lower-case module id still matches, and a student search by name matches an id.
        /// </summary>
        [Theory]
        [InlineData(YourCourseSearchType.Course, "Name", "software", "G402")]
        [InlineData(YourCourseSearchType.Course, "ID", "Computer", "")]
        [InlineData(YourCourseSearchType.Module, "ID", "cs4002", "CS4002")]
        [InlineData(YourCourseSearchType.Student, "Name", "2100456", "2100456")]
        public async Task A_staff_search_finds_courses_modules_or_students_by_name_or_by_id_only(YourCourseSearchType type, string searchBy, string query, string found)
        {
            await SignIn("staff1");

            // The search type is set in the constructor step, before OnAppearing runs.
            var page = Open<SearchYourCourseViewModel>(p => p.SearchType = type);
            page.SearchBy = searchBy;
            page.Query = query;
            page.SearchCommand.Execute(null);
            await Until(() => page.HasSearched && !page.IsLoading);

            // Each result type carries its key under its own property; anything that is neither a
            // course nor a module is taken as a student.
            var ids = page.SearchResults.Select(r => r switch
            {
                YourCourseCourseSearchResult c => c.Code,
                YourCourseModuleSearchResult m => m.Code,
                _ => ((YourCourseStudentSearchResult)r).Id
            });
            Assert.Equal(found, string.Join(",", ids));
            // The empty-results message shows exactly when nothing was found.
            Assert.Equal(found == "", page.EmptySearchResultsVisible);
        }

        [Fact]
        public async Task A_blank_search_is_not_sent()
        {
            await SignIn("staff1");

            var page = Open<SearchYourCourseViewModel>(p => p.SearchType = YourCourseSearchType.Student);
            page.Query = "   ";
            // A query of spaces only: the command starts no load, so the checks run with no wait.
            page.SearchCommand.Execute(null);

            Assert.False(page.IsLoading);
            Assert.False(page.HasSearched);
            Assert.False(page.EmptySearchResultsVisible);
        }

        [Fact]
        public async Task A_staff_course_offers_the_bookmark_and_the_student_filters()
        {
            await SignIn("staff1");

            var page = Open<YourCourseCourseDetailViewModel>(p => p.LoadData(new YourCourseCourse { Code = "G402" }));
            // Only staff get student filter options, so waiting for them means the staff view has
            // loaded.
            await Until(() => page.HasStudentFilterOptions);

            Assert.True(page.HasData);
            Assert.Equal("BSc (Hons) Software Engineering", page.Course.Title);
            // Staff can bookmark this course.
            Assert.True(page.FabAddVisible);
        }

        [Fact]
        public async Task The_student_list_of_a_course_follows_its_year_mode_and_occurrence_and_a_module_lists_its_students()
        {
            await SignIn("staff1");
            var course = Open<YourCourseCourseDetailViewModel>(p => p.LoadData(new YourCourseCourse { Code = "G400" }));
            // The course's filter options are needed below to set the list's filters.
            await Until(() => course.HasStudentFilterOptions);

            var list = Open<YourCourseStudentListViewModel>(p => p.SetCourse(course.Course));
            await Until(() => list.StudentListVisible);
            var firstYear = list.Students.Select(s => s.Name).ToList();
            // YearOptions[1] is the second year option; the list reloads on the change.
            list.SelectedYear = course.Course.YearOptions[1];
            await Until(() => list.Students.Count == 1 && !list.IsLoading);
            var secondYear = list.Students.Single().Name;
            // Part-time combined with the chosen year leaves no student, so the list hides and the
            // label reads zero.
            list.SelectedAttendance = course.Course.AttendanceModeOptions.Single(o => o.Value == "PT");
            await Until(() => !list.StudentListVisible && !list.IsLoading);
            // Closes the course list before the module list opens.
            list.OnDisappearing();
            var moduleList = Open<YourCourseStudentListViewModel>(p => p.SetModule(new YourCourseModule { Id = "CS4001", Title = "Programming Fundamentals", Occurrence = "A", PeriodSlot = "SEM1" }));
            await Until(() => moduleList.StudentListVisible);

            Assert.Equal(new[] { "Amy Patel", "Priya Shah" }, firstYear);
            Assert.Equal("Tom Nguyen", secondYear);
            Assert.Equal("Showing 0 students", list.StudentCountLabel);
            Assert.Equal("Programming Fundamentals", moduleList.Heading);
            // The module's students are those on its registers: not Chloe Evans, in year 3 of the course.
            Assert.Equal(new[] { "Amy Patel", "Tom Nguyen", "Priya Shah" }, moduleList.Students.Select(s => s.Name));
        }

        [Fact]
        public async Task A_student_profile_shows_the_student_courses_attendance_and_email()
        {
            await SignIn("staff1");

            var page = Open<YourCourseStudentProfileViewModel>(p => p.LoadData(new YourCourseStudent { Id = "2100123" }));
            await Until(() => page.HasCourses);

            Assert.Equal("Amy Patel", page.Student.Name);
            Assert.Equal("amy.patel@student.university.example", page.Student.Email);
            Assert.Equal(new[] { "G400" }, page.Student.Courses.Select(c => c.Code));
            // Attendance this year and over the last two weeks, as percentages.
            Assert.Equal((94, 100), (page.Student.AttendanceInYear, page.Student.AttendanceLastTwoWeeks));
            Assert.True(page.HasLastAttendance);
            Assert.Equal("09/12/2026", page.LastAttendanceDate);
            // Staff can bookmark the student.
            Assert.True(page.FabAddVisible);
        }

        [Fact]
        public async Task An_unknown_course_module_or_student_shows_the_error_and_hides_the_details()
        {
            await SignIn("staff1");

            var course = Open<YourCourseCourseDetailViewModel>(p => p.LoadData(new YourCourseCourse { Code = "X999" }));
            var module = Open<YourCourseModuleDetailViewModel>(p => p.LoadData(new YourCourseModule { Id = "X999" }));
            var student = Open<YourCourseStudentProfileViewModel>(p => p.LoadData(new YourCourseStudent { Id = "0000000" }));
            // All three are opened before the one wait, so their failing requests run side by
            // side.
            await Until(() => course.HasError && module.HasError && student.HasError);

            Assert.False(course.DetailsVisible);
            Assert.False(module.HasData || student.HasData);
        }

        /// <summary>Bookmarks a course and a student and takes a module's bookmark off, as the detail pages' buttons do.</summary>
        static async Task ChangeBookmarks()
        {
            var course = Open<YourCourseCourseDetailViewModel>(p => p.LoadData(new YourCourseCourse { Code = "G402" }));
            var module = Open<YourCourseModuleDetailViewModel>(p => p.LoadData(new YourCourseModule { Id = "CS4001", Occurrence = "A", PeriodSlot = "SEM1" }));
            var student = Open<YourCourseStudentProfileViewModel>(p => p.LoadData(new YourCourseStudent { Id = "2100123" }));
            await Until(() => course.HasLeader && module.HasLeader && student.HasCourses && !course.IsLoading && !module.IsLoading && !student.IsLoading);
            // Starting state: the course and student are not bookmarked, while the module is.
            Assert.True(course.FabAddVisible && module.FabRemoveVisible && student.FabAddVisible);

            // One page at a time, as a user taps: each change's dashboard refresh is answered before the next change.
            var queue = AppContainer.Container.Resolve<IConcurrencyQueue>();
            course.AddRemoveBookmark();
            // Each button flips once its change is accepted, and the queue must also be empty
            // before the next tap.
            await Until(() => course.FabRemoveVisible && queue.ServiceQueue.Length == 0);
            module.AddRemoveBookmark();
            await Until(() => module.FabAddVisible && queue.ServiceQueue.Length == 0);
            student.AddRemoveBookmark();
            await Until(() => student.FabRemoveVisible && queue.ServiceQueue.Length == 0);
        }

        static void AssertBookmarks(YourCourseStaffDashboardViewModel dashboard)
        {
            // Courses and students are sorted, since the order in which new bookmarks land is not
            // checked. The sign-in dashboard already held one course and one student, and this
            // adds one of each.
            Assert.Equal(new[] { "G400", "G402" }, dashboard.Dashboard.Courses.Select(c => c.Code).OrderBy(c => c));
            // Only the module whose bookmark was not removed is left.
            Assert.Equal(new[] { "CS4003" }, dashboard.Dashboard.Modules.Select(m => m.Id));
            Assert.Equal(new[] { "2100123", "2100456" }, dashboard.Dashboard.Students.Select(s => s.Id).OrderBy(s => s));
        }

        [Fact]
        public async Task Bookmarks_added_and_removed_on_a_course_module_and_student_show_on_the_dashboard_and_stay_on_the_server()
        {
            var server = await SignIn("staff1");

            await ChangeBookmarks();
            // Read right after the changes, in the same session.
            var nextRead = await Dashboard();
            // A fresh container and login on the same server, so this dashboard shows only what
            // the server kept.
            await SignIn("staff1", server: server);
            var afterSignIn = await Dashboard();

            AssertBookmarks(nextRead);
            AssertBookmarks(afterSignIn);
        }

        [Fact]
        public async Task In_test_mode_the_mock_services_keep_the_bookmarks_for_the_mock_dashboard()
        {
            await SignIn("staff1", testMode: true);

            await ChangeBookmarks();
            // The second sign-in rebuilds the container but stays in test mode, so the mock
            // services must keep the bookmarks across it.
            await SignIn("staff1", testMode: true);
            var dashboard = await Dashboard();

            AssertBookmarks(dashboard);
        }

        /// <summary>
        /// Runs the program from its start on a server of the test's own: the user signs in and opens YourCourse (a student from
        /// the drawer; staff from the tab bar, accepting the data protection policy first), then the commands run.
        /// </summary>
        static async Task<string[]> FromTheStart(string username, string commands)
        {
            var server = await ApiServer.Start();
            // Staff open YourCourse from the tab bar and accept the policy; students open it from
            // the drawer behind the More tab.
            var open = username.StartsWith("staff") ? "tap t-toolbar-yourcourse\nwait == DPA Policy\ntap Accept\n" : "tap t-toolbar-more\ntap t-appdrawer-yourcourse\n";
            // HomeTests.SignIn is a format string that takes the username. Every script waits for
            // the YourCourse title before the test's own commands, and the result is the sequence
            // of rendered screens.
            return HomeTests.Run(string.Format(HomeTests.SignIn, username) + "wait t-toolbar-more\n" + open + "wait == Your Course ==\n" + commands, server: server);
        }

        [Fact]
        public async Task From_the_start_a_student_opens_a_course_a_module_an_assessment_and_a_leaders_profile()
        {
            // Script commands: item picks a list row by index, wait blocks until the text is on
            // screen, and back pops the top page.
            var screens = await FromTheStart("student1", "wait BSc (Hons) Computer Science\nitem t-yourcoursestudentdashboardlist 0\nwait [Modules 2]\n" +
                                                         "item Modules 0\nwait CS4001-EX1\ntap Examination\nwait == Assessment\nback\ntap t-leader\nwait t-directoryprofile-jobtitle\n");

            // Last, so the course screen is read after its modules have loaded.
            var course = screens.Last(s => s.Contains("== Course (back) =="));
            Assert.Contains("[t-title] Label: BSc (Hons) Computer Science", course);
            Assert.Contains("[Modules 1] Computer Systems", course);
            Assert.Contains("Grid: PROGRAMME LEADER Dr Helen Carter", course);
            Assert.Contains("Grid: MODULE LEADER Dr Helen Carter", screens.First(s => s.Contains("== Module (back) ==")));
            // A student's module screen has no floating button.
            Assert.DoesNotContain("FloatingActionButton", screens.First(s => s.Contains("CS4001-EX1")));
            Assert.Contains("60%", screens.First(s => s.Contains("== Assessment (back) ==")));
            Assert.Contains("[t-directoryprofile-email] Label: h.carter@university.example", screens[^1]);
        }

        [Fact]
        public async Task From_the_start_staff_see_their_bookmarks_and_search_modules_by_id()
        {
            // pick SegmentedControl n switches the dashboard segment. The search then filters
            // modules by id and opens the first result.
            var screens = await FromTheStart("staff1", "wait [CourseList 0]\npick SegmentedControl 1\npick SegmentedControl 2\npick SegmentedControl 1\n" +
                                                       "tap FabSearch\npick Name of 2 1\ntype t-summonsearchbar cs4002\nwait [t-results 0]\nitem t-results 0\nwait [t-modulestudents]\n");

            Assert.Contains("[CourseList 0] BSc (Hons) Computer Science | G400", screens.First(s => s.Contains("[CourseList 0]")));
            Assert.Contains("[ModuleList] ListView: 2 rows", screens.First(s => s.Contains("[Modules] |")));
            Assert.Contains("[StudentList 0] Tom Nguyen | 2100456", screens.First(s => s.Contains("[Students]")));
            // screens[^2] is the results screen just before the row is tapped, and screens[^1] is
            // the module page it opened.
            Assert.Contains("== Search modules (back) ==", screens[^2]);
            Assert.Contains("[t-results 0] Computer Systems | CS4002 - SEM1 - A - 2026/27", screens[^2]);
            Assert.Contains("[t-modulename] Label: Computer Systems", screens[^1]);
            Assert.Contains("[FabAdd]", screens[^1]);
        }

        [Fact]
        public async Task From_the_start_staff_filter_a_courses_students_and_open_a_students_profile_email_and_course()
        {
            var screens = await FromTheStart("staff1", "wait [CourseList 0]\nitem CourseList 0\nwait Students on course\ntap Students on course\nwait Showing 2 students\n" +
                                                       "pick Full-time of 2 1\nwait Showing 0 students\npick Part-time of 2 0\npick Year 1 of 3 1\nwait Showing 1 students\n" +
                                                       "tap Tom Nguyen\nwait Attendance this year\ntap Email\ntap BSc (Hons) Computer Science\nwait t-coursecode\n");

            var profile = screens.First(s => s.Contains("== Student (back) =="));
            Assert.Contains("[list 0] Tom Nguyen | 2100456", screens.First(s => s.Contains("Showing 1 students")));
            Assert.Contains("[Email] Label: tom.nguyen@student.university.example", profile);
            Assert.Contains("[AttendanceInLastTwoWeeks] Label: Attendance in the last two weeks: 50%", profile);
            Assert.Contains("[Attendance] Label: Last attended: 02/12/2026", profile);
            // Tapping the email opens a mailto link, which the screen logs as an opened line
            // instead of rendering a page.
            Assert.Contains("> opened mailto:tom.nguyen@student.university.example", string.Join("", screens));
            Assert.Contains("[t-coursecode] Label: G400", screens[^1]);
            Assert.Contains("Grid: PROGRAMME LEADER Dr Helen Carter", screens[^1]);
        }

        [Fact]
        public async Task From_the_start_staff_bookmark_a_course_and_a_student_and_remove_a_modules_bookmark_which_the_next_sign_in_shows()
        {
            // Bookmarks a found course, removes the second module's bookmark and bookmarks a found
            // student, each confirmed with alert Yes. It then signs out and back in, and shows the
            // three dashboard segments in turn.
            var screens = await FromTheStart("staff1", "wait [CourseList 0]\ntap FabSearch\ntype t-summonsearchbar software\nwait [t-results 0]\nitem t-results 0\nwait [FabAdd]\n" +
                                                       "tap FabAdd\nalert Yes\nwait t-removecontact\nback\nback\npick SegmentedControl 1\nitem ModuleList 1\nwait t-removecontact\n" +
                                                       "tap t-removecontact\nalert Yes\nwait [FabAdd]\nback\npick SegmentedControl 2\ntap FabSearch\ntype t-summonsearchbar amy\n" +
                                                       "wait [t-results 0]\nitem t-results 0\nwait [FabAdd]\ntap FabAdd\nalert Yes\nwait [FabRemove]\nback\nback\n" + HomeTests.SignOut +
                                                       string.Format(HomeTests.SignIn, "staff1") + "wait t-toolbar-more\ntap t-toolbar-yourcourse\nwait [CourseList 1]\n" +
                                                       "pick SegmentedControl 1\npick SegmentedControl 2\n");

            // The last three screens are the courses, modules and students segments after the new
            // sign-in.
            Assert.Contains("[CourseList 1] BSc (Hons) Software Engineering | G402", screens[^3]);
            Assert.Contains("[ModuleList] ListView: 1 rows", screens[^2]);
            Assert.Contains("[ModuleList 0] Databases", screens[^2]);
            Assert.Contains("[StudentList 0] Amy Patel | 2100123", screens[^1]);
            Assert.Contains("[StudentList 1] Tom Nguyen | 2100456", screens[^1]);
        }
    }
}
