/*
 * Drives SAM attendance end to end against servers started in this process. Some tests send screen
 * commands through HomeTests.Run to a fresh server of their own and read the rendered screens
 * back. Others sign in directly and work the view models and managers resolved from AppContainer.
 * State passes through the static AppSettings (server URL, test mode, keys) and the Xamarin.Forms
 * MessagingCenter, so tests poll with TestEnvironment.Until for background work and unsubscribe
 * what they subscribed. ServerRegister reads the server's own copy of a register over HTTP, which
 * is how the tests check that marks were posted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Android.App.Job;
using Android.Runtime;
using Autofac;
using briviNex.Core;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Management;
using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Models.General;
using briviNex.Core.Models.Messages;
using briviNex.Core.Models.ViewModels;
using briviNex.Droid.Helpers;
using briviNex.Server;
using AltBeaconOrg.BoundBeacon;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace briviNex.Tests
{
    /// <summary>
    /// SAM attendance as its pages drive it: sessions, the register, adding a student, the barcode scanner and beacons,
    /// against the replacement server (and the mock services in test mode).
    /// </summary>
    public class SamAttendanceTests : IAsyncLifetime
    {
        /// <summary>
        /// Started once, when the class is first used; SignIn points AppSettings.ServerUrl here,
        /// while Run starts a separate server for each test.
        /// </summary>
        static readonly string Server = ApiServer.Start().GetAwaiter().GetResult();

        /// <summary>
        /// Resolves from whatever container the last AppSetup().Init() built, so it reaches this
        /// test's managers only after SignIn or the program start.
        /// </summary>
        static T Resolve<T>() => AppContainer.Container.Resolve<T>();

        /// <summary>
        /// Nothing to prepare: each test signs in or starts the program itself.
        /// </summary>
        public Task InitializeAsync() => Task.CompletedTask;

        /// <summary>Signs out, and leaves no manager of this test's container listening to the radio or to messages, as when the app ends.</summary>
        public async Task DisposeAsync()
        {
            await Resolve<ILoginManager>().Logout();
            // Test mode is static, so it is reset here or the next test's setup would still see it
            // set.
            AppSettings.InTestMode = false;
            QuietRadio();
            // A full collection and finalizer pass lets this container's unreachable objects go
            // before the next test starts.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>Beacon managers of other tests' containers stop listening to the radio, as after a restart.</summary>
        static void QuietRadio() =>
            typeof(BLEHelper).GetField("RegionEvents", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(DependencyService.Get<IBLEHelper>(), null);

        /// <summary>The hour the job waits passes: the job scheduler's timer for it fires now.</summary>
        static void HourPasses(int jobId) =>
            ((Timer)((IDictionary)typeof(JobScheduler).GetField("jobs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))[jobId]).Change(0, Timeout.Infinite);

        /// <summary>The program's start (Forms.Init registers the Android helpers) and a sign-in through the login page.</summary>
        static async Task SignIn(string username, bool testMode = false)
        {
            // Set before AppSetup().Init(), which chooses mock or live services from it.
            AppSettings.InTestMode = testMode;
            AppSettings.ServerUrl = Server;
            Assert.NotNull(typeof(AppLinker).Assembly);
            Forms.Init(new FormsAppCompatActivity(), null);
            new AppSetup().Init();
            // Signing out first gives the login page a signed-out app whatever the previous test
            // left.
            await Resolve<ILoginManager>().Logout();
            var login = Resolve<LoginViewModel>();
            login.OnAppearing();
            login.Username = username;
            login.Password = "Password1";
            // LoginCommand works in the background, so the wait polls until loading has ended and
            // the settings show a signed-in user; a failed sign-in ends in Until's timeout after
            // its default ten seconds.
            login.LoginCommand.Execute(null);
            await TestEnvironment.Until(() => !login.IsLoading && AppSettings.IsLoggedIn);
            login.OnDisappearing();
        }

        /// <summary>The session list page appears and reads today's and past sessions.</summary>
        static async Task<SAMSessionListViewModel> OpenSessions()
        {
            var list = Resolve<SAMSessionListViewModel>();
            list.OnAppearing();
            // Both lists must be non-empty, so the server must hold sessions for today and for
            // earlier days.
            await TestEnvironment.Until(() => list.UpcomingSessions?.Count > 0 && list.PastSessions?.Count > 0);
            // Then waits until the cache holds as many sessions as the list, so later reads from
            // the cache see the same sessions; each poll blocks on the cache read through Result.
            await TestEnvironment.Until(() => Resolve<ICacheManager>().GetCacheItems<SAMSession>().Result?.Count == list.Sessions.Count);
            return list;
        }

        /// <summary>A session is tapped: the register page loads its attendances and appears.</summary>
        static SAMSessionViewModel OpenRegister(SAMSessionListViewModel list, string sessionRef)
        {
            // Single throws if no session, or more than one, has that reference.
            var session = list.Sessions.Single(s => s.Session.SessionRef == sessionRef);
            var register = Resolve<SAMSessionViewModel>();
            // The attendances are loaded before OnAppearing, so the page appears with its register
            // in place.
            register.LoadAttendances(session.StudentAttendances, session.Session.SessionRef);
            register.OnAppearing();
            return register;
        }

        /// <summary>
        /// Waits until the session manager's list of changed attendances has exactly count entries;
        /// the tests use this as the number of marks still waiting to be posted, and Pending(0) as
        /// all of them sent.
        /// </summary>
        static Task Pending(int count) =>
            TestEnvironment.Until(() => Resolve<ISAMSessionManager>().GetStudentAttendancesChanged().Result.Count() == count);

        /// <summary>The register as the server keeps it: student id to status.</summary>
        static async Task<Dictionary<string, string>> ServerRegister(string sessionRef, string server = null)
        {
            // Built from the signed-in user's login id and key pair in AppSettings, so someone
            // must be signed in; the Run tests pass their own server, and the others default to
            // the shared one.
            var url = $"{server ?? Server}/api/v1/staff/{AppSettings.UserLoginId}/sessions/{sessionRef}?pk={AppSettings.UserPublicKey}&prk={AppSettings.UserPrivateKey}";
            var register = JsonNode.Parse(await new HttpClient().GetStringAsync(url)).AsArray();
            // Each array element becomes StudentId to AttendanceStatus; a repeated student id
            // would make ToDictionary throw.
            return register.ToDictionary(a => (string)a["StudentId"], a => (string)a["AttendanceStatus"]);
        }

        /// <summary>
        /// Starts the program through HomeTests' screen commands against a server of the test's own, signs staff1 in and opens
        /// SAM, accepting the data protection policy, which the new server has not seen; then runs the commands.
        /// </summary>
        static async Task<(string[] Screens, string Server)> Run(string commands)
        {
            // A fresh server per call, so one test's posted changes never reach another and the
            // data protection policy is asked for again.
            var server = await ApiServer.Start();
            // HomeTests.SignIn is a format string filled with the user name. The added commands
            // open SAM, accept the policy and wait for today's session marked EXPECTED before the
            // test's own commands run.
            return (HomeTests.Run(string.Format(HomeTests.SignIn, "staff1") + "wait t-toolbar-sam\ntap t-toolbar-sam\nwait Accept\ntap Accept\nwait EXPECTED\n" +
                                  commands, server: server), server);
        }

        [Fact]
        public async Task Staff_who_accept_the_policy_see_todays_and_past_sessions()
        {
            // Segment 1 switches to past sessions; waiting for ATTENDED makes the last screen the
            // past list.
            var (screens, _) = await Run("pick SegmentedControl 1\nwait ATTENDED\n");

            Assert.Contains(screens, s => s.Contains("== DPA Policy =="));
            // The first screen showing EXPECTED is today's list, taken before the segment was
            // switched.
            var today = screens.First(s => s.Contains("EXPECTED"));
            Assert.Contains("[SegmentedControl] SegmentedControl: [Today's Sessions] | Past Sessions", today);
            Assert.Contains("ListView: 1 rows", today);
            Assert.Matches(@"\[list 0\] CS4001 Programming Fundamentals - Lecture \| .* \| 3 \| EXPECTED", today);
            Assert.Matches(@"\[list 0\] CS4002 Computer Systems - Lab \| .* \| 2 / 3 \| ATTENDED", screens[^1]);
            Assert.Matches(@"\[list 1\] CS4003 Databases - Seminar \| .* \| 2 / 3 \| ATTENDED", screens[^1]);
        }

        [Fact]
        public async Task The_register_marks_all_toggles_sets_statuses_filters_opens_a_profile_and_is_posted_back_on_the_list()
        {
            // Opens today's lecture and marks all after confirming. It then toggles student
            // 2100789, sets Late from the attendance menu, shows the Present and Absent filters,
            // and opens a course profile before going back twice to the session list.
            var (screens, server) = await Run("tap CS4001 Programming Fundamentals - Lecture\ntap t-alltoggle\nalert I'm sure!\ntap 2100789\n" +
                                              "tap t-attendancemenu\nalert Late\npick SegmentedControl 1\npick SegmentedControl 2\n" +
                                              "tap t-attendancemenu\nalert Your Course Profile\nwait [Name] Label: Tom Nguyen\nback\nback\n");

            Assert.Contains(screens, s => s.Contains("! Alert: Please Confirm - Are you sure you want to mark all students as absent?"));
            Assert.Contains(screens, s => s.Contains("! Choose: Amy Patel [Present] [Absent] [Late] [Authorised Absence] [Not Required] [Your Course Profile] [Cancel]"));
            var present = screens.First(s => s.Contains("SegmentedControl: All | [Present] | Absent"));
            Assert.Contains("Label: 2 Students are present", present);
            Assert.Contains("[CallListView 1] Priya Shah | 2100789", present);
            Assert.Contains("Label: 1 Student is absent", screens.First(s => s.Contains("SegmentedControl: All | Present | [Absent]")));
            // Counted from the end, the profile is three screens back, before the two back
            // commands.
            Assert.Contains("[Name] Label: Tom Nguyen", screens[^3]);
            Assert.Contains("== SAM Sessions ==", screens[^1]);
            // Marks are posted only after the register is left, so the test polls its own server
            // until the late mark arrives before checking the whole register.
            await TestEnvironment.Until(() => ServerRegister("SESS-24001", server).Result["2100123"] == "Late");
            // Ordered by student id, the three statuses must be exactly Late, Absent, Present, so
            // the register holds three students.
            Assert.Equal(new[] { "Late", "Absent", "Present" }, (await ServerRegister("SESS-24001", server)).OrderBy(a => a.Key).Select(a => a.Value));
        }

        [Fact]
        public async Task A_student_found_by_the_search_is_added_to_the_register_and_posted()
        {
            // A search for nobody checks the empty result first. Liam is then found and added
            // after the confirmation alert. The first back returns to the register and the second
            // to the session list.
            var (screens, server) = await Run("pick SegmentedControl 1\nwait ATTENDED\ntap CS4003 Databases - Seminar\ntap t-addstudent\n" +
                                              "type t-studentsearch nobody\ntype t-studentsearch Liam\nwait Liam O'Brien\ntap Liam O'Brien\nalert Yes\nback\nback\n");

            // Exactly one screen shows the nobody query.
            Assert.Contains("[t-noitemsmsg] Label: No results found", screens.Single(s => s.Contains("SearchBar: nobody")));
            Assert.Contains("! Alert: Add To Register - Add Liam O'Brien to register? [Yes] [No]", screens[^4]);
            // The register now counts four students, the added one among them.
            Assert.Contains("Label: 4 Students", screens[^2]);
            Assert.Contains("2100321", screens[^2]);
            // GetValueOrDefault, because the student is missing from the server register until the
            // post arrives, and indexing would throw inside the poll.
            await TestEnvironment.Until(() => ServerRegister("SESS-23950", server).Result.GetValueOrDefault("2100321") == "Present");
        }

        [Fact]
        public async Task A_scanned_student_card_marks_that_student_present_and_any_other_code_is_refused()
        {
            // A code of another form is scanned first, then the card S2100456. After going back
            // and switching the register filter, a card for an unknown student is scanned.
            var (screens, server) = await Run("pick SegmentedControl 1\nwait ATTENDED\ntap CS4003 Databases - Seminar\ntap t-camera\n" +
                                              "scan SAM23950\nscan S2100456\nback\npick SegmentedControl 1\ntap t-camera\nscan S2999999\nback\nback\n");

            // Screens are counted from the end: the eighth from last follows the first scan and
            // shows no match.
            Assert.Contains("== Scan Student ID Card (back) ==", screens[^8]);
            Assert.DoesNotContain("Found", screens[^8]);
            Assert.Contains("[t-barcode-bottom] Label: Found: 2100456", screens[^7]);
            Assert.Contains("Label: 3 Students are present", screens[^5]);
            Assert.Contains("Tom Nguyen | 2100456", screens[^5]);
            // Back on the list, the marks are posted: the server takes the student it knows and leaves out the card no one holds.
            await TestEnvironment.Until(() => ServerRegister("SESS-23950", server).Result["2100456"] == "Present");
            // The unknown card's id is never among the server register's keys.
            Assert.DoesNotContain("2999999", (await ServerRegister("SESS-23950", server)).Keys);
        }

        [Fact]
        public async Task Marks_that_could_not_be_posted_stay_pending_and_the_background_job_sends_them()
        {
            await SignIn("staff1");
            var list = await OpenSessions();
            var register = OpenRegister(list, "SESS-23950");
            // The SESS-23950 register holds three students before anything changes.
            await TestEnvironment.Until(() => register.AllAttendees.Count == 3);
            var failed = false;
            // Set once any update result reports an error, which happens when the post goes to the
            // failing address below.
            MessagingCenter.Subscribe<ServiceResultMessage<List<StudentAttendance>>>(this, "uk.ac.melvorix.ac.service.samsession.update", m => failed |= m.HasError);
            // Confirms every alert the register raises, as the user tapping yes would.
            MessagingCenter.Subscribe<SAMSessionViewModel, DisplayAlert>(this, "ShowAlert", (vm, alert) => alert.OnCompleted(true));

            // Marking all leaves no one present, and two attendances end up changed, so two marks
            // are pending.
            register.AllToggleCommand.Execute(null);
            await TestEnvironment.Until(() => register.PresentAttendees.Count == 0);
            await Pending(2);
            // The posts set off by leaving the register and the list reappearing go to an address
            // where they fail, as the failed flag confirms.
            AppSettings.ServerUrl = "http://127.0.0.1:9";
            register.OnDisappearing();
            list.OnAppearing();
            await TestEnvironment.Until(() => failed);
            // With the real server restored, both marks are still pending: the failure did not
            // drop them.
            AppSettings.ServerUrl = Server;
            await Pending(2);

            // The program's start schedules the background job; the hour it waits passes and the job scheduler runs it.
            StartTests.RunProgram("");
            // The id passed here must be that of the job the program start schedules; its timer
            // fires at once instead of after the wait.
            HourPasses(10);

            await Pending(0);
            // Every status on the server is Absent after the job, matching the mark-all.
            Assert.All((await ServerRegister("SESS-23950")).Values, status => Assert.Equal("Absent", status));
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<StudentAttendance>>>(this, "uk.ac.melvorix.ac.service.samsession.update");
            MessagingCenter.Unsubscribe<SAMSessionViewModel, DisplayAlert>(this, "ShowAlert");
        }

        [Fact]
        public async Task In_test_mode_the_mock_search_finds_no_one_for_zzzzzz_and_a_posted_student_is_on_the_next_read()
        {
            // In test mode, sign-in and the student search go through the mock services.
            await SignIn("staff1", testMode: true);
            var list = await OpenSessions();
            var sessionRef = "SESS-24001";
            var search = Resolve<SAMStudentSearchViewModel>();
            search.SessionRef = sessionRef;
            search.OnAppearing();
            // zzzzzz must match no one, which shows the no-results message.
            search.SearchStudentCommand.Execute("zzzzzz");
            await TestEnvironment.Until(() => search.ShowNoResultsMsg);
            search.SearchStudentCommand.Execute("Liam");
            await TestEnvironment.Until(() => search.SearchResults.Count > 0);

            // Single throws unless exactly one result has that student id.
            search.AddToSession.Execute(search.SearchResults.Single(s => s.StudentId == "2100321"));
            // Adding makes one pending change; the list reappearing posts it, leaving none.
            await Pending(1);
            list.OnAppearing();
            await Pending(0);
            List<StudentAttendance> read = null;
            // Subscribed before the read, so the result message is caught even if it arrives after
            // the call returns.
            MessagingCenter.Subscribe<ServiceResultMessage<List<StudentAttendance>>>(this, "uk.ac.melvorix.ac.service.samsessionget", m => read = m.Data);
            await Resolve<ISAMSessionManager>().GetSessionAttendancesAsync(sessionRef, true);

            await TestEnvironment.Until(() => read != null);
            Assert.Contains(read, a => a.StudentId == "2100321" && a.DisplayName == "Liam O'Brien");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<StudentAttendance>>>(this, "uk.ac.melvorix.ac.service.samsessionget");
        }

        [Fact]
        public async Task The_register_asks_the_server_for_its_session_beacon_and_hands_it_to_the_radio()
        {
            await SignIn("staff1");
            var list = await OpenSessions();
            var register = OpenRegister(list, "SESS-23987");
            SAMBeacon beacon = null;
            var changes = 0;
            MessagingCenter.Subscribe<ServiceResultMessage<SAMBeacon>>(this, "uk.ac.melvorix.ac.service.samsession.beacon", m => beacon = m.Data);
            // Counts changes to the advertised beacon; the test waits for at least two after
            // broadcasting starts.
            MessagingCenter.Subscribe<BLEBeaconManager>(this, BLEBeaconManager.AdvertisingBeaconChangedMessage, m => changes++);

            // The register asks the server for the session's beacon, and the result message fills
            // beacon.
            register.StartBroadcastBeacon();

            await TestEnvironment.Until(() => changes >= 2);
            // One tuple compares UUID, major, minor and session reference at once.
            Assert.Equal(("B9407F30-F5F8-466E-AFF9-25556B57FE6D", 1, 2, "SESS-23987"), (beacon.UUID, beacon.Major, beacon.Minor, beacon.SessionRef));
            register.OnDisappearing();
            MessagingCenter.Unsubscribe<ServiceResultMessage<SAMBeacon>>(this, "uk.ac.melvorix.ac.service.samsession.beacon");
            MessagingCenter.Unsubscribe<BLEBeaconManager>(this, BLEBeaconManager.AdvertisingBeaconChangedMessage);
        }

        [Fact]
        public async Task A_session_beacon_the_students_radio_ranges_records_attendance_and_notifies_the_student()
        {
            // Console output is captured through a synchronised writer, since background work
            // writes the attendance notice there.
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                await SignIn("student2");
                // Clears RegionEvents on the shared BLE helper after sign-in, before this
                // container's manager sets up detection on the next lines.
                QuietRadio();
                var beacons = Resolve<IBLEBeaconManager>();
                beacons.UpdateBLERegionForDetecting();
                // Waits until the cache holds exactly one beacon UUID to detect.
                await TestEnvironment.Until(() => Resolve<ICacheManager>().GetCacheItems<SAMBeaconUuid>().Result?.Count == 1);
                var radio = (BLEHelper)DependencyService.Get<IBLEHelper>();
                var refused = false;
                MessagingCenter.Subscribe<ServiceResultMessage<SAMBeaconRegistrationRepsonse>>(this, "uk.ac.melvorix.ac.service.samsession.beacon.post", m => refused |= m.HasError);
                // Same UUID and major, but minor 99 instead of the session's 2: the post result
                // reports an error.
                radio.DidRangeBeaconsInRegion(new List<Beacon> { new DroidTests.RangedBeacon("b9407f30-f5f8-466e-aff9-25556b57fe6d", 1, 99) }, new Region("session", null, null, null));
                await TestEnvironment.Until(() => refused);

                // With the session's major 1 and minor 2, the attendance is recorded and the
                // student is notified on the console.
                radio.DidRangeBeaconsInRegion(new List<Beacon> { new DroidTests.RangedBeacon("b9407f30-f5f8-466e-aff9-25556b57fe6d", 1, 2) }, new Region("session", null, null, null));

                await TestEnvironment.Until(() => output.ToString().Contains("Attendance Monitoring: Attendance Recorded for CS4002 Computer Systems - Lab"));
                MessagingCenter.Unsubscribe<ServiceResultMessage<SAMBeaconRegistrationRepsonse>>(this, "uk.ac.melvorix.ac.service.samsession.beacon.post");
            }
            finally
            {
                // Restored in finally, so a timeout does not leave later tests writing into the
                // captured writer.
                Console.SetOut(console);
            }
            // Checked after the console is restored: the server's register now shows student
            // 2100456 as present.
            Assert.Equal("Present", (await ServerRegister("SESS-23987"))["2100456"]);
        }
    }
}
