using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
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
using briviNex.Droid;
using briviNex.Droid.Helpers;
using briviNex.Server;
using QuabeLia.BoundBeacon;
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
        static readonly string Server = ApiServer.Start().GetAwaiter().GetResult();

        class NoPushRegistration : IPushNotificationRegistration
        {
            public Task RequestNewRegistration() => Task.CompletedTask;
        }

        static T Resolve<T>() => AppContainer.Container.Resolve<T>();

        public Task InitializeAsync() => Task.CompletedTask;

        /// <summary>Signs out, and leaves no manager of this test's container listening to the radio or to messages, as when the app ends.</summary>
        public async Task DisposeAsync()
        {
            await Resolve<ILoginManager>().Logout();
            AppSettings.InTestMode = false;
            QuietRadio();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>Beacon managers of other tests' containers stop listening to the radio, as after a restart.</summary>
        static void QuietRadio() =>
            typeof(BLEHelper).GetField("RegionEvents", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(DependencyService.Get<IBLEHelper>(), null);

        /// <summary>The program's start (Forms.Init registers the Android helpers) and a sign-in through the login page.</summary>
        static async Task SignIn(string username, bool testMode = false)
        {
            AppSettings.InTestMode = testMode;
            AppSettings.ServerUrl = Server;
            Assert.NotNull(typeof(AppLinker).Assembly);
            Forms.Init(new FormsAppCompatActivity(), null);
            DependencyService.Register<NoPushRegistration>();
            new AppSetup().Init();
            await Resolve<ILoginManager>().Logout();
            var login = Resolve<LoginViewModel>();
            login.OnAppearing();
            login.Username = username;
            login.Password = "Password1";
            login.LoginCommand.Execute(null);
            await TestEnvironment.Until(() => !login.IsLoading && AppSettings.IsLoggedIn);
            login.OnDisappearing();
        }

        /// <summary>The session list page appears and reads today's and past sessions.</summary>
        static async Task<SAMSessionListViewModel> OpenSessions()
        {
            var list = Resolve<SAMSessionListViewModel>();
            list.OnAppearing();
            await TestEnvironment.Until(() => list.UpcomingSessions?.Count > 0 && list.PastSessions?.Count > 0);
            await TestEnvironment.Until(() => Resolve<ICacheManager>().GetCacheItems<SAMSession>().Result?.Count == list.Sessions.Count);
            return list;
        }

        /// <summary>A session is tapped: the register page loads its attendances and appears.</summary>
        static SAMSessionViewModel OpenRegister(SAMSessionListViewModel list, string sessionRef)
        {
            var session = list.Sessions.Single(s => s.Session.SessionRef == sessionRef);
            var register = Resolve<SAMSessionViewModel>();
            register.LoadAttendances(session.StudentAttendances, session.Session.SessionRef);
            register.OnAppearing();
            return register;
        }

        static Task Pending(int count) =>
            TestEnvironment.Until(() => Resolve<ISAMSessionManager>().GetStudentAttendancesChanged().Result.Count() == count);

        /// <summary>The register as the server keeps it: student id to status.</summary>
        static async Task<Dictionary<string, string>> ServerRegister(string sessionRef)
        {
            var url = $"{Server}/api/v1/staff/{AppSettings.UserLoginId}/sessions/{sessionRef}?pk={AppSettings.UserPublicKey}&prk={AppSettings.UserPrivateKey}";
            var register = JsonNode.Parse(await new HttpClient().GetStringAsync(url)).AsArray();
            return register.ToDictionary(a => (string)a["StudentId"], a => (string)a["AttendanceStatus"]);
        }

        [Fact]
        public async Task Todays_and_past_sessions_of_the_staff_member_are_listed_by_segment()
        {
            await SignIn("staff1");

            var list = await OpenSessions();

            Assert.True(list.HasData);
            Assert.True(list.CurrentSessionsVisible);
            Assert.Equal(new[] { "SESS-24001" }, list.UpcomingSessions.Select(s => s.Session.SessionRef));
            Assert.Equal(new[] { "SESS-23987", "SESS-23950" }, list.PastSessions.Select(s => s.Session.SessionRef));
            list.SegmentedIndex = 1;
            list.SegmentClicked.Execute(null);
            Assert.True(list.PastSessionsVisible);
            Assert.False(list.CurrentSessionsVisible);
        }

        [Fact]
        public async Task The_register_filters_toggles_and_sets_statuses_and_posts_them_when_the_list_appears_again()
        {
            await SignIn("staff1");
            var list = await OpenSessions();
            var register = OpenRegister(list, "SESS-24001");
            await TestEnvironment.Until(() => register.TotalText == "3 Students");
            Assert.True(register.FabAddVisible);

            register.SegmentedIndex = 1;
            register.CallTypeSelectedCommand.Execute(null);
            Assert.Equal("2 Students are present", register.TotalText);
            register.TapToSetAttendanceStatus.Execute("2100456");
            register.UpdateStudent("2100789", "Late");
            Assert.Equal("3 Students are present", register.TotalText);
            register.UpdateStudent("2100123", "Not Required");
            register.TapToSetAttendanceStatus.Execute("2100123");
            register.SegmentedIndex = 2;
            register.CallTypeSelectedCommand.Execute(null);
            Assert.Equal("1 Student is absent", register.TotalText);
            Assert.Equal("Not Required", register.AbsentAttendees.Single().AttendanceStatus);
            await Pending(3);

            register.OnDisappearing();
            list.OnAppearing();

            await Pending(0);
            var stored = await ServerRegister("SESS-24001");
            Assert.Equal(new[] { "Not Required", "Present", "Late" }, new[] { "2100123", "2100456", "2100789" }.Select(id => stored[id]));
        }

        [Fact]
        public async Task Marks_that_could_not_be_posted_stay_pending_and_the_background_job_sends_them()
        {
            await SignIn("staff1");
            var list = await OpenSessions();
            var register = OpenRegister(list, "SESS-23950");
            await TestEnvironment.Until(() => register.AllAttendees.Count == 3);
            var failed = false;
            MessagingCenter.Subscribe<ServiceResultMessage<List<StudentAttendance>>>(this, "uk.ac.melvorix.ac.service.samsession.update", m => failed |= m.HasError);
            MessagingCenter.Subscribe<SAMSessionViewModel, DisplayAlert>(this, "ShowAlert", (vm, alert) => alert.OnCompleted(true));

            register.AllToggleCommand.Execute(null);
            await TestEnvironment.Until(() => register.PresentAttendees.Count == 0);
            await Pending(2);
            AppSettings.ServerUrl = "http://127.0.0.1:9";
            register.OnDisappearing();
            list.OnAppearing();
            await TestEnvironment.Until(() => failed);
            AppSettings.ServerUrl = Server;
            await Pending(2);

            new BackgroundService().OnStartJob(null);

            await Pending(0);
            Assert.All((await ServerRegister("SESS-23950")).Values, status => Assert.Equal("Absent", status));
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<StudentAttendance>>>(this, "uk.ac.melvorix.ac.service.samsession.update");
            MessagingCenter.Unsubscribe<SAMSessionViewModel, DisplayAlert>(this, "ShowAlert");
        }

        [Fact]
        public async Task A_student_found_by_the_search_is_added_to_the_register_and_posted_with_their_name()
        {
            await SignIn("staff1");
            var list = await OpenSessions();
            var search = Resolve<SAMStudentSearchViewModel>();
            search.SessionRef = "SESS-23987";
            search.OnAppearing();

            search.SearchStudentCommand.Execute(" ");
            Assert.False(search.IsLoading);
            search.SearchStudentCommand.Execute("nobody");
            await TestEnvironment.Until(() => !search.IsLoading);
            Assert.True(search.ShowNoResultsMsg);
            search.SearchStudentCommand.Execute("S2100321");
            await TestEnvironment.Until(() => !search.IsLoading && search.SearchResults.Count > 0);
            var liam = Assert.Single(search.SearchResults);
            search.AddToSession.Execute(liam);
            await Pending(1);
            search.OnDisappearing();
            var register = OpenRegister(list, "SESS-23987");
            await TestEnvironment.Until(() => register.AllAttendees.Any(a => a.StudentId == "2100321" && a.AttendanceStatus == "Present"));
            register.OnDisappearing();
            list.OnAppearing();

            await Pending(0);
            Assert.Equal("Present", (await ServerRegister("SESS-23987"))["2100321"]);
            var cached = await Resolve<ISAMSessionManager>().GetSessionAttendancesAsync("SESS-23987");
            Assert.Equal("Liam O'Brien", cached.Single(a => a.StudentId == "2100321").DisplayName);
        }

        [Fact]
        public async Task In_test_mode_the_mock_search_finds_no_one_for_zzzzzz_and_a_posted_student_is_on_the_next_read()
        {
            await SignIn("staff1", testMode: true);
            var list = await OpenSessions();
            var sessionRef = "SESS-24001";
            var search = Resolve<SAMStudentSearchViewModel>();
            search.SessionRef = sessionRef;
            search.OnAppearing();
            search.SearchStudentCommand.Execute("zzzzzz");
            await TestEnvironment.Until(() => search.ShowNoResultsMsg);
            search.SearchStudentCommand.Execute("Liam");
            await TestEnvironment.Until(() => search.SearchResults.Count > 0);

            search.AddToSession.Execute(search.SearchResults.Single(s => s.StudentId == "2100321"));
            await Pending(1);
            list.OnAppearing();
            await Pending(0);
            List<StudentAttendance> read = null;
            MessagingCenter.Subscribe<ServiceResultMessage<List<StudentAttendance>>>(this, "uk.ac.melvorix.ac.service.samsessionget", m => read = m.Data);
            await Resolve<ISAMSessionManager>().GetSessionAttendancesAsync(sessionRef, true);

            await TestEnvironment.Until(() => read != null);
            Assert.Contains(read, a => a.StudentId == "2100321" && a.DisplayName == "Liam O'Brien");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<StudentAttendance>>>(this, "uk.ac.melvorix.ac.service.samsessionget");
        }

        [Fact]
        public async Task A_scanned_student_card_marks_that_student_present_and_any_other_code_is_refused()
        {
            await SignIn("staff1");
            await OpenSessions();
            var scanner = Resolve<SamBarcodeViewModel>();
            scanner.SessionRef = "SESS-23950";
            scanner.OnAppearing();

            scanner.OnScanResult("SAM23950");
            Assert.False(scanner.IsSuccessfulScan);
            scanner.OnScanResult("S2100456");

            Assert.True(scanner.IsSuccessfulScan);
            Assert.Equal("Found: 2100456", scanner.BottomText);
            await Pending(1);
            var register = await Resolve<ISAMSessionManager>().GetSessionAttendancesAsync("SESS-23950");
            Assert.Equal("Present", register.Single(a => a.StudentId == "2100456").AttendanceStatus);
            Assert.Equal(3, register.Count());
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
            MessagingCenter.Subscribe<BLEBeaconManager>(this, BLEBeaconManager.AdvertisingBeaconChangedMessage, m => changes++);

            register.StartBroadcastBeacon();

            await TestEnvironment.Until(() => changes >= 2);
            Assert.Equal(("B9407F30-F5F8-466E-AFF9-25556B57FE6D", 1, 2, "SESS-23987"), (beacon.UUID, beacon.Major, beacon.Minor, beacon.SessionRef));
            register.OnDisappearing();
            MessagingCenter.Unsubscribe<ServiceResultMessage<SAMBeacon>>(this, "uk.ac.melvorix.ac.service.samsession.beacon");
            MessagingCenter.Unsubscribe<BLEBeaconManager>(this, BLEBeaconManager.AdvertisingBeaconChangedMessage);
        }

        [Fact]
        public async Task A_session_beacon_the_students_radio_ranges_records_attendance_and_notifies_the_student()
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                await SignIn("student2");
                QuietRadio();
                var beacons = Resolve<IBLEBeaconManager>();
                beacons.UpdateBLERegionForDetecting();
                await TestEnvironment.Until(() => Resolve<ICacheManager>().GetCacheItems<SAMBeaconUuid>().Result?.Count == 1);
                var radio = (BLEHelper)DependencyService.Get<IBLEHelper>();
                var refused = false;
                MessagingCenter.Subscribe<ServiceResultMessage<SAMBeaconRegistrationRepsonse>>(this, "uk.ac.melvorix.ac.service.samsession.beacon.post", m => refused |= m.HasError);
                radio.DidRangeBeaconsInRegion(new List<Beacon> { new DroidTests.RangedBeacon("b9407f30-f5f8-466e-aff9-25556b57fe6d", 1, 99) }, new Region("session", null, null, null));
                await TestEnvironment.Until(() => refused);

                radio.DidRangeBeaconsInRegion(new List<Beacon> { new DroidTests.RangedBeacon("b9407f30-f5f8-466e-aff9-25556b57fe6d", 1, 2) }, new Region("session", null, null, null));

                await TestEnvironment.Until(() => output.ToString().Contains("Attendance Monitoring: Attendance Recorded for CS4002 Computer Systems - Lab"));
                MessagingCenter.Unsubscribe<ServiceResultMessage<SAMBeaconRegistrationRepsonse>>(this, "uk.ac.melvorix.ac.service.samsession.beacon.post");
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Equal("Present", (await ServerRegister("SESS-23987"))["2100456"]);
        }
    }
}
