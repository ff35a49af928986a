using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Autofac;
using briviNex.Core;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Droid.Helpers.PushNotifications;
using briviNex.Server;
using Firebase.Messaging;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace briviNex.Tests
{
    /// <summary>
    /// The home jobs (Your Day, noticeboard, news, settings, competition, timetable) from the program's start,
    /// against the replacement server in this process, or in test mode.
    /// </summary>
    public class HomeTests
    {
        /// <summary>
        /// The replacement server, started once for the class on first use.
        /// </summary>
        static readonly string Server = ApiServer.Start().GetAwaiter().GetResult();

        /// <summary>
        /// {0} is the user name; every test user's password is Password1.
        /// </summary>
        internal const string SignIn = "tap t-onboarding-signin\ntype t-username {0}\ntype t-password Password1\ntap t-signinbtn\n";
        /// <summary>
        /// Ends once the welcome page shows, so a next sign-in in the same run starts from it.
        /// </summary>
        internal const string SignOut = "tap t-toolbar-more\ntap t-appdrawer-settings\ntap Logout\nwait == Welcome\n";

        /// <summary>
        /// The commands for the screen, one a line; "wait TEXT" shows the screen again until it shows TEXT,
        /// as a user waits for the network (20 s at most); "do NAME" shows it again until the test's step of that
        /// name answers true (what the phone's system does between the user's taps).
        /// </summary>
        internal class Commands : TextReader
        {
            readonly Queue<string> lines;
            readonly Dictionary<string, Func<bool>> steps;
            string awaited;
            DateTime until;

            public Commands(string text, Dictionary<string, Func<bool>> steps = null)
            {
                // Empty lines, such as the one after a trailing newline, are dropped.
                lines = new Queue<string>(text.Split('\n', StringSplitOptions.RemoveEmptyEntries));
                this.steps = steps;
            }

            public override string ReadLine()
            {
                while (true)
                {
                    if (awaited != null)
                    {
                        // What the program has shown so far, each screen ended by "----".
                        var output = FormsAppCompatActivity.Output.ToString();
                        // Only the screen after the last "----" is searched, so text from an
                        // earlier screen does not end a wait. A "do" step is called anew on each
                        // pass, so it must bear repeating until it answers true.
                        if (awaited.StartsWith("do ") ? !steps[awaited.Substring(3)]() : !output.Substring(output.LastIndexOf("----")).Contains(awaited))
                            return DateTime.UtcNow < until ? "show" : null;
                        // Met: go on to the next line in the same call.
                        awaited = null;
                    }
                    if (lines.Count == 0)
                        return null;
                    var line = lines.Dequeue();
                    // The "do " prefix is kept in awaited, which is how a step is told from a
                    // text.
                    if (line.StartsWith("do "))
                    {
                        awaited = line;
                        until = DateTime.UtcNow.AddSeconds(20);
                        continue;
                    }
                    if (!line.StartsWith("wait "))
                        return line;
                    // Loops back at once, so a text already on the screen costs no extra screen.
                    awaited = line.Substring(5);
                    until = DateTime.UtcNow.AddSeconds(20);
                }
            }
        }

        /// <summary>Starts the program signed out, on the in-process server (or the one given) or in test mode, and runs the commands.</summary>
        internal static string[] Run(string commands, bool testMode = false, bool competitionShown = true, string server = null, Dictionary<string, Func<bool>> steps = null)
        {
            // These settings are static and outlive a test, so each run sets them afresh.
            AppSettings.InTestMode = testMode;
            AppSettings.ServerUrl = server ?? Server;
            // True by default so the competition popup stays away; its own test passes false.
            AppSettings.ShownCompetitionPopup2020 = competitionShown;
            AppSettings.EnteredCompetition2020 = competitionShown;
            AppSettings.UserLoginId = "";
            AppSettings.UserPersonType = null;
            // As in HelpTests.SignIn: earlier tests' containers go, so their managers stop
            // answering messages.
            GC.Collect();
            try
            {
                // One string per screen shown, in order.
                return StartTests.RunProgram(new Commands(commands, steps)).Split("----");
            }
            finally
            {
                // Reset even when the run fails.
                AppSettings.InTestMode = false;
                // The app leaves the screen: its frame stops answering other tests' sign-ins and sign-outs.
                Xamarin.Forms.Application.Current?.MainPage?.SendDisappearing();
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Your_Day_is_the_first_page_after_sign_in_with_urgent_notices_today_and_upcoming_and_opens_what_an_item_names(bool testMode)
        {
            // False, so "What's new" opens first and is closed with back.
            AppSettings.UpdateNoticeReadForCurrentVersion = false;

            // Item numbers are rows of Your Day as listed below: 1 the urgent notice, 8 the
            // Outlook event, 3 and 7 sessions, 5 a library loan.
            var screens = Run(string.Format(SignIn, "student1") + "wait What's new in briviNex\nback\nwait CS4001 Programming Fundamentals\nwait An briviNex update is available\n" +
                              "item t-yourdaylist 1\nback\nitem t-yourdaylist 8\nitem t-yourdaylist 3\nback\nitem t-yourdaylist 7\nback\nitem t-yourdaylist 5\nback\n" + SignOut, testMode);

            var yourDay = screens.First(s => s.Contains("CS4001"));
            Assert.Contains("== Your Day ==", yourDay);
            Assert.Contains("An briviNex update is available", yourDay);
            Assert.Contains("[t-yourdaylist 0] Alerts", yourDay);
            Assert.Contains("[t-yourdaylist 1] Owen Building closed Saturday for power works", yourDay);
            Assert.Contains("[t-yourdaylist 2] Today", yourDay);
            Assert.Contains("[t-yourdaylist 3] 09:00 | CS4001 Programming Fundamentals | Lecture, Owen Building OW-101", yourDay);
            // Test mode shows the mock data's own dates; the server moves them to today.
            Assert.Contains("[t-yourdaylist 5] Due back " + (testMode && DateTime.Today != new DateTime(2026, 12, 10) ? "10 December" : "today") + " | Clean Code is due back", yourDay);
            Assert.Contains("[t-yourdaylist 6] Upcoming", yourDay);
            Assert.Contains("[t-yourdaylist 8] 15:30 | (Outlook Event) | Personal tutor meeting", yourDay);
            // Each command after the notice shows one screen: +2 follows item 8, +3 item 3, +5
            // item 7, +7 item 5.
            var notice = Array.FindIndex(screens, s => s.Contains("(web page) Owen Building closed Saturday for power works"));
            Assert.Contains("== Notice (back) ==", screens[notice]);
            // An Outlook event opens nothing; a session today or upcoming opens the timetable.
            Assert.Contains("== Your Day ==", screens[notice + 2]);
            Assert.Contains("== Timetable", screens[notice + 3]);
            Assert.Contains("== Timetable", screens[notice + 5]);
            Assert.Contains("== Library", screens[notice + 7]);
            // The closing sign-out left the app signed out.
            Assert.False(AppSettings.IsLoggedIn);
        }

        [Fact]
        public void The_noticeboard_filters_opens_a_notice_and_removes_one_which_stays_gone_on_the_next_read()
        {
            // Reused for the second sign-in, which waits for another notice since the removed one
            // is gone.
            var signIn = string.Format(SignIn, "student1") + "wait t-toolbar-notices\ntap t-toolbar-notices\nwait Library extended opening\n";
            // Segment 1 is Notices, 3 is News.
            var screens = Run(signIn + "pick SegmentedControl 1\nitem NoticeList 0\nback\ntap t-notice-remove\npick SegmentedControl 3\nitem NoticeList 0\n" +
                              "back\n" + SignOut + signIn.Replace("Library extended opening", "Careers fair") + "pick SegmentedControl 1\n" + SignOut);

            // Screens from here: +1 Notices, +2 the urgent notice opened, +4 after the remove, +5
            // News, +6 its first item opened.
            var all = Array.FindIndex(screens, s => s.Contains("Library extended opening"));
            Assert.Contains("[SegmentedControl] SegmentedControl: [All] | Notices | Events | News\n", screens[all]);
            Assert.Contains("[NoticeList] ListView: 5 rows", screens[all]);
            Assert.Contains("[NoticeList] ListView: 2 rows", screens[all + 1]);
            // An urgent notice can't be removed: only the important one has the remove button.
            Assert.Contains("(web page) Owen Building closed Saturday for power works", screens[all + 2]);
            Assert.Contains("[NoticeList] ListView: 1 rows", screens[all + 4]);
            Assert.Contains("[NoticeList 0] Student Union elections: nominations open", screens[all + 5]);
            Assert.Contains("(web page) Student Union elections: nominations open", screens[all + 6]);
            // Signed in again, the board is read afresh from the server without the removed notice.
            Assert.Contains("[NoticeList] ListView: 1 rows", screens.Last(s => s.Contains("SegmentedControl: All | [Notices]")));
            // The removed notice never shows again, even after signing in afresh.
            Assert.DoesNotContain("Library extended opening", string.Join("", screens.Skip(all + 4)));
        }

        [Fact]
        public void A_guest_reads_the_news_list_and_opens_articles_with_and_without_an_image()
        {
            // A guest: nothing is signed in before the news opens.
            var screens = Run("tap t-toolbar-news\nwait Researchers win national award\nitem ArticleListView 0\n" +
                              "wait (web page) University opens new Engineering Innovation Centre\nback\nitem ArticleListView 1\n");

            var list = Array.FindIndex(screens, s => s.Contains("Researchers win national award"));
            Assert.Contains("[ArticleListView] ListView: 3 rows", screens[list]);
            Assert.Contains("[ArticleListView 0] University opens new Engineering Innovation Centre | 09 DECEMBER", screens[list]);
            // The article's page shows on exactly one screen.
            Assert.Contains("== News (back) ==", screens.Single(s => s.Contains("(web page) University opens new Engineering Innovation Centre")));
            Assert.Contains("(web page) Winter graduation ceremonies: 14-16 December", screens.Last());
        }

        [Fact]
        public void The_competition_pops_up_once_stays_on_Your_Day_when_declined_and_goes_once_entered_but_not_twice()
        {
            // False, so release notes come first; competitionShown false below makes the popup
            // due.
            AppSettings.UpdateNoticeReadForCurrentVersion = false;

            // Declined, the competition stays on Your Day as item 2 and is entered from there.
            // Sign-out clears the settings, so it pops up again on the second sign-in.
            var screens = Run(string.Format(SignIn, "student1") + "wait What's new in briviNex\nback\nwait Yes please!\ntap No, thank you\nalert OK\n" +
                              "wait Welcome week competition\nitem t-yourdaylist 2\ntap Yes please!\nwait Good luck!\nalert OK\nwait CS4001\n" + SignOut +
                              string.Format(SignIn, "student1") + "wait Yes please!\ntap Yes please!\nwait Sorry!\nalert OK\nwait CS4001\n" + SignOut,
                              competitionShown: false);

            Assert.Contains("! Alert: Never mind... - You can still enter the competition from Your Day [OK]", string.Join("", screens));
            var yourDay = Array.FindIndex(screens, s => s.Contains("Welcome week competition"));
            Assert.Contains("[t-yourdaylist 2] 🎉 | Welcome week competition | You still have time to enter!", screens[yourDay]);
            Assert.Contains("Button: Yes please!", screens[yourDay + 1]);
            // Searched from after the declined screen, for the first entry's alert.
            var entered = Array.FindIndex(screens, yourDay + 1, s => s.Contains("! Alert: Good luck!"));
            // Entered: the server took the entry, and Your Day no longer offers it.
            Assert.DoesNotContain("Welcome week competition", screens.Skip(entered + 1).First(s => s.Contains("CS4001")));
            // Signed in again, the competition pops up once more, and the server refuses a second entry.
            Assert.Contains("! Alert: Sorry! - Something has gone wrong registering your entry (or you may have already entered).", string.Join("", screens));
        }

        [Fact]
        public void The_timetable_shows_the_days_on_view_from_the_server_opens_an_event_keeps_the_week_and_swipes_to_a_tapped_day()
        {
            // The first of the month two months on: from 15 March, 1 May.
            var later = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(2);
            // Days to the first Monday on or after it: a 1st on a Monday adds (8 - 1) % 7 = 0, on
            // a Sunday 1, on a Tuesday 6.
            var monday = later.AddDays((8 - (int)later.DayOfWeek) % 7).ToString("ddd dd MMM");
            // Selector 2 is Month and 1 is Week. CalendarControl 1, picked twice, moves two months
            // on.
            var screens = Run(string.Format(SignIn, "student1") + "wait t-toolbar-timetable\ntap t-toolbar-timetable\nwait calendarselector\n" +
                              "pick calendarselector 2\nwait t-appointment\ntap t-appointment\nwait == Event Details\nback\npick calendarselector 1\n" +
                              $"pick calendarselector 2\npick CalendarControl 1\npick CalendarControl 1\nwait {later:MMM} 09:00\ntap {monday}\n" + SignOut);

            var month = screens.First(s => s.Contains("[Month]") && s.Contains("[t-appointment]"));
            Assert.Contains("[calendarselector] SegmentedControl: Day | Week | [Month]", month);
            var lines = month.Split('\n').Where(l => l.StartsWith("[t-appointment] Label: ")).ToList();
            // At least ten sessions from the server fall in this month's view.
            Assert.True(lines.Count >= 10);
            // " MMM " with its spaces matches the month part of each date.
            Assert.All(lines, l => Assert.Contains(DateTime.Today.ToString(" MMM "), l));
            var details = Array.FindIndex(screens, s => s.Contains("== Event Details (back) =="));
            Assert.Contains("[t-title] Label: CS400", screens[details]);
            // Week stays chosen, with the sessions of the seven days from today.
            var week = Enumerable.Range(0, 7).Select(i => DateTime.Today.AddDays(i).ToString("ddd dd MMM")).ToList();
            Assert.Contains("Day | [Week] | Month", screens[details + 2]);
            // The 10 characters from index 23 are the date after "[t-appointment] Label: ", e.g.
            // "Mon 05 Jan" in "[t-appointment] Label: Mon 05 Jan 09:00 CS4001".
            Assert.All(screens[details + 2].Split('\n').Where(l => l.StartsWith("[t-appointment] ")), l => Assert.Contains(l.Substring(23, 10), week));
            // Swiped two months on and tapped, that month's first Monday shows in the week view with its sessions from the server.
            var tapped = screens.Last(s => s.Contains("== Timetable"));
            Assert.Contains($"[calendarselector] SegmentedControl: Day | [Week] | Month\n[t-appointment] Label: {monday} 09:00 CS4001", tapped);
        }

        [Fact]
        public void Settings_open_the_terms_and_privacy_pages_and_sign_out()
        {
            // Here Notifications opens the system's settings, so "do system-settings" waits for
            // that start instead of a screen.
            var screens = RunWithNotifications(string.Format(SignIn, "staff1") + "wait t-toolbar-more\ntap t-toolbar-more\ntap t-appdrawer-settings\n" +
                                               "tap Notifications\ndo system-settings\ntap Terms of Use\ntap Privacy Policy\ntap Logout\nwait == Welcome\n", shown => new Dictionary<string, Func<bool>>
            {
                // Android 8 and later keep notification settings in the system's settings: the app starts them and stays.
                ["system-settings"] = () => shown.ToString().Contains("[activity] android.settings.APP_NOTIFICATION_SETTINGS android.provider.extra.APP_PACKAGE=")
            });

            var settings = Array.FindIndex(screens, s => s.Contains("== Settings =="));
            // Still Settings, as Notifications left the app on it; +2 and +3 follow the two policy
            // taps.
            Assert.Contains("== Settings ==", screens[settings + 1]);
            Assert.Contains("> opened http://www.campus.example/about-us/corporate-information/policies-and-procedures/terms-of-use", screens[settings + 2]);
            Assert.Contains("> opened http://www.campus.example/about-us/corporate-information/policies-and-procedures/privacy-policy", screens[settings + 3]);
            Assert.Contains("== Welcome", screens.Last());
            Assert.False(AppSettings.IsLoggedIn);
        }

        /// <summary>Firebase hands the app an announcement of a notice on a channel, as Notification Hubs sends it.</summary>
        static Func<bool> Push(string noticeRef, string title, string channel) => () =>
        {
            // The data of a push: what the notice is, its title and body, and the channel it goes
            // to.
            var message = new RemoteMessage();
            foreach (var (key, value) in new[] { ("entityType", "notice"), ("entityId", noticeRef), ("title", title), ("body", "Tap to read"), ("channelId", channel), ("channelName", channel) })
                message.Data[key] = value;
            new FirebaseService().OnMessageReceived(message);
            // True, so a "do" step using it is done at once.
            return true;
        };

        /// <summary>Android opens the app on the tapped notification's intent: a notice and its reference.</summary>
        static bool TapNotification(string noticeRef)
        {
            var intent = new Intent();
            intent.PutExtra("EntityType", "notice");
            intent.PutExtra("EntityId", noticeRef);
            // On the main thread, as Android delivers the intent to the running activity.
            Device.BeginInvokeOnMainThread(() => new Instrumentation().CallActivityOnNewIntent(CrossCurrentActivity.Current.Activity, intent));
            return true;
        }

        /// <summary>Runs the commands with the console, where the phone's notifications and the activities started show, kept aside.</summary>
        static string[] RunWithNotifications(string commands, Func<StringWriter, Dictionary<string, Func<bool>>> steps)
        {
            var console = Console.Out;
            // The steps get this writer to look for what the phone showed.
            var notifications = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(notifications));
            var all = steps(notifications);
            // Once the app has started, the release notes were read and the competition was seen, so Your Day opens on top
            // (set here, not before the start: an earlier test's app may still be at work, and a sign-out clears them).
            all["started"] = () => AppSettings.UpdateNoticeReadForCurrentVersion = AppSettings.ShownCompetitionPopup2020 = AppSettings.EnteredCompetition2020 = true;
            try
            {
                // "do started" comes first, so those settings are set only once the app is up.
                return Run("do started\n" + commands, steps: all);
            }
            finally
            {
                Console.SetOut(console);
                // A push test's forced delay is undone for the next test.
                AppSettings.ForcedDelay = 0;
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void A_notice_announced_by_a_push_is_fetched_from_the_server_and_opens_from_its_notification(bool tappedWhileFetching)
        {
            // A delay only when tapping while fetching, so the fetch is still under way when "do
            // fetching" checks IsRefreshing.
            AppSettings.ForcedDelay = tappedWhileFetching ? 2000 : 0;
            // Set at the push, so the check below can see that the app kept the same container.
            IContainer running = null;
            var screens = RunWithNotifications(string.Format(SignIn, "student1") + "wait CS4001\ndo registered\ndo push\n" + (tappedWhileFetching ? "do fetching\n" : "do notified\ndo tap\n") +
                                               "wait Library extended opening\nback\n" + SignOut, shown => new Dictionary<string, Func<bool>>
            {
                // Signed in, the phone's Firebase token is registered with the hub for the user's notices.
                ["registered"] = () => shown.ToString().Contains($"[registration] {AppSettings.PushNotificationToken}: template_regular, device_android, userType_Student, userIdentifier_student1"),
                ["push"] = () => (running = AppContainer.Container) != null && Push("90198", "Library hours", "library")(),
                // The running app takes the notice in: its container, with its managers, stays.
                ["notified"] = () => shown.ToString().Contains("[notification] Library hours: Tap to read") && AppContainer.Container == running,
                ["tap"] = () => TapNotification("90198"),
                // Tapped before the notice has come: a loading page waits for it.
                ["fetching"] = () => AppContainer.Container.Resolve<IPushNotificationManager>().IsRefreshing && TapNotification("90198")
            });

            Assert.Contains("== Notice (back) ==", screens.First(s => s.Contains("(web page) Library extended opening")));
        }

        [Fact]
        public void On_android_7_the_notification_settings_list_the_channels_pushed_and_turn_pushes_and_a_channel_off_and_on()
        {
            // The app acts as Android 7, where notification settings are its own page, not the
            // system's.
            Environment.SetEnvironmentVariable("BRIVINEX_ANDROID_VERSION", "7.0");
            try
            {
                // Pushes are off while "Library closing" is sent. "careers-notified" then checks
                // it never showed, while the events push, sent after pushes were back on, did.
                var screens = RunWithNotifications(string.Format(SignIn, "student1") + "wait CS4001\ndo library\ndo notified\ntap t-toolbar-more\ntap t-appdrawer-settings\n" +
                                                   "tap Notifications\ntap NotificationsToggle\nback\ndo closing\ntap Notifications\ntap NotificationsToggle\ntap on 1\nback\n" +
                                                   "tap Notifications\ntap off\nback\ntap Notifications\nback\ndo careers\ndo careers-notified\ntap Logout\nwait == Welcome\n", shown => new Dictionary<string, Func<bool>>
                {
                    ["library"] = Push("90198", "Library hours", "library"),
                    ["notified"] = () => shown.ToString().Contains("[notification] Library hours"),
                    ["closing"] = () => !AppSettings.PushNotificationsEnabled && Push("90198", "Library closing", "library")(),
                    ["careers"] = Push("90176", "Careers fair", "events"),
                    ["careers-notified"] = () => shown.ToString().Contains("[notification] Careers fair") && !shown.ToString().Contains("Library closing")
                });

                var settings = screens.First(s => s.Contains("== Notification Settings (back) =="));
                // Pushed on the library channel, the page lists that channel with its own switch.
                Assert.Contains("[NotificationsToggle] Switch: on\nLabel: Push Notification Channels\nLabel: library\nSwitch: on", settings);
                Assert.Contains("[NotificationsToggle] Switch: off", screens.First(s => s.Contains("Switch: off")));
                // The library channel's switch is kept: reopened, the page shows it off, then on once it was turned on.
                var channelOff = Array.FindIndex(screens, s => s.Contains("Label: library\nSwitch: off"));
                Assert.Contains("Label: library\nSwitch: off", screens[channelOff + 2]);
                Assert.Contains("Label: library\nSwitch: on", screens[channelOff + 5]);
                Assert.Contains("== Welcome", screens.Last());
            }
            finally
            {
                // Reset even on failure, so other tests don't run as Android 7.
                Environment.SetEnvironmentVariable("BRIVINEX_ANDROID_VERSION", null);
            }
        }
    }
}
