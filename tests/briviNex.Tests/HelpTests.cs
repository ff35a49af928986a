/*
 * Drives the help screens and the data-protection policy end to end, against a local API server
 * started once for the class. Some tests script the whole app through HomeTests.Run: they sign in,
 * open the help index from the drawer, run screen commands and sign out, then assert on the
 * captured screen dumps. Others sign in directly and call view models and managers, watching
 * MessagingCenter messages as a page would. SignIn and Run both rebuild the container through
 * AppSetup. Several tests run twice, once with testMode and once without, so both service paths
 * must give the same screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General.YourCourse;
using briviNex.Core.Models.General;
using briviNex.Core.Models.Messages;
using briviNex.Core.Models.ViewModels;
using briviNex.Core.Services.Mock;
using briviNex.Droid.Helpers.PushNotifications;
using briviNex.Server;
using Xamarin.Forms;
using Xunit;

namespace briviNex.Tests
{
    /// <summary>
    /// Help desks (FM helpdesk, iAsk) and the data-protection policy, driven through their view models as the pages drive them.
    /// </summary>
    public class HelpTests
    {
        /// <summary>
        /// Blocks once, when the class is first used, and every test shares this server unless it
        /// passes its own.
        /// </summary>
        static readonly string Server = ApiServer.Start().GetAwaiter().GetResult();

        /// <summary>
        /// Signs in the way the login page would. It sets the mode and server, rebuilds the
        /// container, logs out any earlier user and clears the mock cache. It then enters the
        /// credentials, runs the command and waits until loading has ended and the settings show a
        /// signed-in user.
        /// </summary>
        static async Task SignIn(string user, bool testMode = false)
        {
            AppSettings.InTestMode = testMode;
            AppSettings.ServerUrl = Server;
            DependencyService.Register<FirebaseService>(); // the phone's push registration, which the Android start registers
            GC.Collect(); // the managers of earlier tests' containers stop answering messages, as in an app with one container
            GC.WaitForPendingFinalizers();
            new AppSetup().Init();
            // Logging out first drops whatever session an earlier test left behind. ClearCache
            // empties the cache that the mock services share.
            await AppContainer.Container.Resolve<ILoginManager>().Logout();
            MockBaseService<string>.ClearCache();
            var login = Appear<LoginViewModel>();
            login.Username = user;
            login.Password = "Password1";
            login.LoginCommand.Execute(null);
            await TestEnvironment.Until(() => !login.IsLoading && AppSettings.IsLoggedIn);
            // Ends the login view model's appearance, as leaving its page would.
            login.OnDisappearing();
            // Test mode covers only setup and sign-in; it is cleared once the user is signed in.
            AppSettings.InTestMode = false;
        }

        /// <summary>Collects what is sent on a message, as a page that subscribes to it would see it.</summary>
        static List<T> Sent<T>(string message) where T : class
        {
            var sent = new List<T>();
            // The list is both the subscriber and, through Add, the callback, so each message sent
            // under this name after the call is appended to it.
            MessagingCenter.Subscribe<T>(sent, message, sent.Add);
            return sent;
        }

        /// <summary>
        /// Resolves the view model from the current container and calls OnAppearing, as showing its
        /// page would.
        /// </summary>
        static T Appear<T>() where T : BaseViewModel
        {
            var vm = AppContainer.Container.Resolve<T>();
            vm.OnAppearing();
            return vm;
        }

        /// <summary>Starts the program signed out and opens the help index from the drawer as the user signs in.</summary>
        static string[] Run(string user, string commands, bool testMode = false, string server = null)
        {
            // Marks the current version's update notice as read so no notice is pending over the
            // screens the script expects.
            AppSettings.UpdateNoticeReadForCurrentVersion = true;
            // The script is HomeTests' sign-in for the user, then three commands that open help
            // from the toolbar's overflow and the app drawer, the test's own commands, and
            // sign-out. "do NAME" runs the matching named step: "flag" writes CAFM_HELP into the
            // cache and reports whether that finished within one second, and "accepted" reports
            // the policy manager's accepted state.
            return HomeTests.Run(string.Format(HomeTests.SignIn, user) + "wait t-toolbar-more\ntap t-toolbar-more\ntap t-appdrawer-help\n" + commands + HomeTests.SignOut,
                                 testMode, server: server ?? Server, steps: new Dictionary<string, Func<bool>>
            {
                // CAFM_HELP turned on in the app's cache, as the server would send it.
                ["flag"] = () => AppContainer.Container.Resolve<ICacheManager>().OverwriteCache(new List<FeatureFlag> { new FeatureFlag { Id = "CAFM_HELP", Enabled = true } }).Wait(1000),
                ["accepted"] = () => AppContainer.Container.Resolve<IDPAManager>().AcceptedPolicy
            });
        }

        [Fact]
        public void Each_help_tile_opens_what_it_names_by_user_type_and_the_CAFM_HELP_flag()
        {
            // Staff get every tile. Before "do flag", the FM tile opens the in-app FM list; after
            // it, the same tile opens an external helpdesk link. The notify tile opens a link of
            // its own.
            var staff = Run("staff1", "tap t-help-iaskoption\nwait Go to IT Helpdesk\nback\ntap t-help-fmhelpoption\nwait Room too cold\nback\n" +
                                      "tap t-help-ithelpoption\nwait IT Service Desk\nback\ntap t-help-notify\ndo flag\ntap t-help-fmhelpoption\n");
            // Students get no FM tile, and their iAsk screen lists their enquiries instead of the
            // notice shown to staff.
            var student = Run("student1", "tap t-help-iaskoption\nwait Council tax exemption certificate\nback\n");

            // Each dump is titled "== Title ==", with "(back)" added when there is a way back, and
            // lists views as "[automation id] Type: value". Each assert picks the first dump that
            // holds the text its wait looked for.
            Assert.Contains("[t-help-fmhelpoption] ContentView: Buildings & Facilities", staff.First(s => s.Contains("== Help ==")));
            Assert.Contains("[iask-staff-info] Label: For staff technical issues, please use the IT Helpdesk.", staff.First(s => s.Contains("Go to IT Helpdesk")));
            Assert.Contains("== Facilties & Management Enquiries (back) ==", staff.First(s => s.Contains("Room too cold")));
            Assert.Contains("== IT Help (back) ==", staff.First(s => s.Contains("IT Service Desk")));
            Assert.Contains("> opened https://incident-reporting.example/\n", string.Join("", staff));
            // With CAFM_HELP on, the tile opens the third party's helpdesk instead.
            Assert.Contains("> opened https://fm-helpdesk.example/ReachSSO\n", string.Join("", staff));
            Assert.DoesNotContain("t-help-fmhelpoption", student.First(s => s.Contains("== Help ==")));
            Assert.Contains("[t-iAskCallsList 0] Council tax exemption certificate", student.First(s => s.Contains("== iAsk Enquiries (back) ==")));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void The_iAsk_list_splits_open_and_closed_enquiries_and_opens_one_with_its_responses(bool testMode)
        {
            // The same list must come out of the mock services and the server. "pick
            // SegmentedControl 1" switches to Closed Calls, and "item t-iAskCallsList 0" opens its
            // first row.
            var screens = Run("student1", "tap t-help-iaskoption\nwait Council tax exemption certificate\npick SegmentedControl 1\n" +
                                          "item t-iAskCallsList 0\nwait Responses\nback\nback\n", testMode);

            var open = screens.First(s => s.Contains("Council tax exemption certificate"));
            // The selected segment is shown in brackets. Open Calls is first, and its second row
            // is the coursework extension.
            Assert.Contains("[SegmentedControl] SegmentedControl: [Open Calls] | Closed Calls", open);
            Assert.Contains("[t-iAskCallsList 1] Extension for CS4001 coursework", open);
            // Closed Calls holds one row, the replacement card, and that row's detail shows its
            // title and the Closed status.
            Assert.Contains("[t-iAskCallsList] ListView: 1 rows\n  [t-iAskCallsList 0] Replacement student card", screens.First(s => s.Contains("[Closed Calls]")));
            var detail = screens.First(s => s.Contains("Responses"));
            Assert.Contains("== Enquiry Detail (back) ==\n[t-iaskdetail-title] Label: Replacement student card", detail);
            Assert.Contains("[t-iaskdetail-status] Label: Closed", detail);
        }

        [Fact]
        public void An_iAsk_enquiry_needs_a_title_and_a_comment_and_once_posted_is_listed_as_open()
        {
            // The first submit has a title but no comment and must be refused with "All fields are
            // required.". The second has both and gets the Success alert. After OK, the list shows
            // the new enquiry.
            var screens = Run("student2", "tap t-help-iaskoption\nwait Ask a question\ntap t-iask-reportissue\ntype t-iask-title Library card\n" +
                                          "tap b-iask-submit\ntype t-iask-comment My card does not open the gates.\ntap b-iask-submit\nwait Success\n" +
                                          "alert OK\nwait Library card\nback\n");

            // An editor with no text shows as "()".
            Assert.Contains("[t-iask-comment] Editor: ()", screens.First(s => s.Contains("Label: All fields are required.")));
            Assert.Contains("! Alert: Success - Your enquiry has been submitted", string.Join("", screens));
            // The last dump of the list, taken after posting, has the new enquiry in its first
            // row.
            Assert.Contains("[t-iAskCallsList 0] Library card", screens.Last(s => s.Contains("== iAsk Enquiries")));
        }

        [Fact]
        public void The_FM_list_splits_open_and_closed_enquiries_and_a_closed_one_shows_its_response()
        {
            var screens = Run("staff1", "tap t-help-fmhelpoption\nwait Room too cold\npick SegmentedControl 1\nitem t-FMCallsList 0\nback\nback\n");

            // The assert starts at the closing bracket, so the open row matches at any index.
            Assert.Contains("] Light not working - LIB-G12", screens.First(s => s.Contains("Room too cold")));
            Assert.Contains("[t-FMCallsList] ListView: 1 rows\n  [t-FMCallsList 0] Leak - OW-1WC", screens.First(s => s.Contains("[Closed Calls]")));
            var detail = screens.First(s => s.Contains("== Enquiry Detail"));
            // Opening the closed row shows its status and the response recorded on it.
            Assert.Contains("Label: Closed\n", detail);
            Assert.Contains("Label: Tap washer replaced.", detail);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Raising_an_FM_enquiry_cascades_its_choices_validates_it_and_lists_it_as_open(bool testMode)
        {
            // Each choice loads the next picker: site, then building, floor and room, while the
            // category loads the faults. "() of N" is a picker with nothing chosen and N options,
            // and each wait holds back the next pick until its options have loaded. The first
            // submit has everything on site 1 except a description, so it is refused. The form is
            // then redone on site 0, which offers two of each, before the description is typed and
            // the submit succeeds.
            var screens = Run("staff1", "tap t-help-fmhelpoption\nwait Room too cold\ntap t-fmhelp-reportissue\nwait Picker: () of 2\n" +
                                        "pick p-fmhelp-sites 1\nwait [p-fmhelp-buildings] Picker: () of 1\npick p-fmhelp-buildings 0\n" +
                                        "wait [p-fmhelp-floors] Picker: () of 1\npick p-fmhelp-floors 0\nwait [p-fmhelp-rooms] Picker: () of 1\n" +
                                        "pick p-fmhelp-rooms 0\npick p-fmhelp-categories 1\nwait [p-fmhelp-faults] Picker: () of 2\npick p-fmhelp-faults 0\n" +
                                        "tap b-fmhelp-submit\npick p-fmhelp-sites 0\nwait [p-fmhelp-buildings] Picker: () of 2\npick p-fmhelp-buildings 0\n" +
                                        "wait [p-fmhelp-floors] Picker: () of 2\npick p-fmhelp-floors 0\nwait [p-fmhelp-rooms] Picker: () of 2\npick p-fmhelp-rooms 0\n" +
                                        "type t-fmhelp-description The window will not close.\ntap b-fmhelp-submit\nwait Success\n" +
                                        "alert OK\npick SegmentedControl 0\n" + (testMode ? "" : "wait OW-101\n") + "back\n", testMode);

            // The refused form keeps what was picked on site 1, with a single option in each place
            // picker and two in the faults picker.
            var form = screens.First(s => s.Contains("Label: All fields are required."));
            Assert.Contains("[p-fmhelp-buildings] Picker: Collegiate Hall of 1", form);
            Assert.Contains("[p-fmhelp-rooms] Picker: Common room of 1", form);
            Assert.Contains("[p-fmhelp-faults] Picker: Light not working of 2", form);
            Assert.Contains("[t-fmhelp-description] Editor: ()", form);
            // Another site clears the building chosen, and so the floor and room below it.
            Assert.DoesNotContain("p-fmhelp-floors", screens.First(s => s.Contains("[p-fmhelp-buildings] Picker: () of 2")));
            Assert.Contains("! Alert: Success - Your enquiry has been submitted", string.Join("", screens));
            // The new call is checked in the server run only; in test mode the script doesn't wait
            // for it.
            if (!testMode)
                Assert.Contains("[t-FMCallsList 0] Light not working - OW-101", screens.Last(s => s.Contains("[Open Calls]")));
        }

        [Fact]
        public void Staff_are_sent_to_the_policy_before_SAM_and_YourCourse_until_they_accept_it()
        {
            // Declining returns to the home screen, and YourCourse leads to the policy again while
            // it stays unaccepted. After Accept, "do accepted" checks the manager holds the
            // acceptance before SAM is tapped. This test alone runs against a server started just
            // for it.
            var screens = Run("staff1", "tap t-toolbar-sam\nwait == DPA Policy\ntap Decline\nwait == Your Day\ntap t-toolbar-yourcourse\n" +
                                        "wait == DPA Policy\ntap Accept\ndo accepted\ntap t-toolbar-sam\n", server: ApiServer.Start().GetAwaiter().GetResult());

            Assert.Contains("Accept | Decline", screens.First(s => s.Contains("== DPA Policy")));
            var titles = new List<string>();
            // Collapses consecutive dumps that share a title, so the list holds each change of
            // screen once. A dump with no title adds an empty string.
            foreach (var title in screens.Select(s => Regex.Match(s, "== (.+) ==").Groups[1].Value))
                if (titles.LastOrDefault() != title)
                    titles.Add(title);
            var policy = titles.IndexOf("DPA Policy");
            // Starting from the first policy screen, the changes must be policy, home, policy, and
            // nothing after them may return to either of those screens.
            Assert.Equal(new[] { "DPA Policy", "Your Day", "DPA Policy" }, titles.Skip(policy).Take(3));
            // Accepted: YourCourse, then SAM, open.
            Assert.DoesNotContain("DPA Policy", titles.Skip(policy + 3));
            Assert.DoesNotContain("Your Day", titles.Skip(policy + 3));
        }

        [Fact]
        public async Task Staff_must_accept_the_policy_a_decline_or_a_policy_403_sends_them_back_and_accepting_is_stored()
        {
            await SignIn("staff1");
            var dpaChanged = Sent<DPAMessage>("DPAChanged");
            var dashboards = Sent<ServiceResultMessage<YourCourseDashboard>>("uk.ac.melvorix.ac.service.yourcourse.dashboard");
            var dpa = AppContainer.Container.Resolve<IDPAManager>();
            await dpa.GetData(false);
            // GetData(false) must lead the manager to announce access without acceptance before
            // the policy page is shown.
            await TestEnvironment.Until(() => dpaChanged.Any(m => m.HasAccess && !m.AcceptedPolicy));

            var policy = Appear<DPAPolicyViewModel>();
            await TestEnvironment.Until(() => policy.Markup?.Contains("data protection training") == true);
            // The markup carries an accept link for the page's web view to catch. Declining must
            // send a message flagged TappedDecline.
            Assert.Contains("href=\"http://action-accept\"", policy.Markup);
            policy.DeclinePolicy();
            Assert.Contains(dpaChanged, m => m.TappedDecline && !m.AcceptedPolicy);

            // While the policy is declined, the dashboard fetch comes back with an error and a
            // DPAChanged message reports the 403.
            await AppContainer.Container.Resolve<IYourCourseDashboardManager>().GetData();
            await TestEnvironment.Until(() => dashboards.Count > 0);
            Assert.True(dashboards[0].HasError);
            Assert.Contains(dpaChanged, m => m.Encountered403);

            // After accepting, both the message and the manager show the acceptance, and the
            // second dashboard result, dashboards[1], carries no error.
            policy.AcceptPolicy();
            await TestEnvironment.Until(() => dpaChanged.Any(m => m.AcceptedPolicy) && dpa.AcceptedPolicy);
            await AppContainer.Container.Resolve<IYourCourseDashboardManager>().GetData();
            await TestEnvironment.Until(() => dashboards.Count > 1);
            Assert.False(dashboards[1].HasError);
        }

        [Fact]
        public async Task In_test_mode_accepting_the_policy_is_remembered_by_the_mock()
        {
            // Signed in with test mode on. The manager reports access without acceptance until the
            // view model accepts the policy, and shows the acceptance afterwards.
            await SignIn("staff1", testMode: true);
            var dpa = AppContainer.Container.Resolve<IDPAManager>();
            await dpa.GetData(false);
            await TestEnvironment.Until(() => dpa.HasAccess);
            Assert.False(dpa.AcceptedPolicy);

            Appear<DPAPolicyViewModel>().AcceptPolicy();

            await TestEnvironment.Until(() => dpa.AcceptedPolicy);
        }
    }
}
