using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using briviNex.Core.Helpers;
using briviNex.Server;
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
        static readonly string Server = ApiServer.Start().GetAwaiter().GetResult();

        const string SignIn = "tap t-onboarding-signin\ntype t-username {0}\ntype t-password Password1\ntap t-signinbtn\n";
        const string SignOut = "tap t-toolbar-more\ntap t-appdrawer-settings\ntap Logout\nwait == Welcome\n";

        /// <summary>
        /// The commands for the screen, one a line; "wait TEXT" shows the screen again until it shows TEXT,
        /// as a user waits for the network (20 s at most).
        /// </summary>
        class Commands : TextReader
        {
            readonly Queue<string> lines;
            string awaited;
            DateTime until;

            public Commands(string text)
            {
                lines = new Queue<string>(text.Split('\n', StringSplitOptions.RemoveEmptyEntries));
            }

            public override string ReadLine()
            {
                if (awaited != null)
                {
                    var output = FormsAppCompatActivity.Output.ToString();
                    if (!output.Substring(output.LastIndexOf("----")).Contains(awaited))
                        return DateTime.UtcNow < until ? "show" : null;
                    awaited = null;
                }
                if (lines.Count == 0)
                    return null;
                var line = lines.Dequeue();
                if (!line.StartsWith("wait "))
                    return line;
                awaited = line.Substring(5);
                until = DateTime.UtcNow.AddSeconds(20);
                return "show";
            }
        }

        /// <summary>Starts the program signed out, on the in-process server or in test mode, and runs the commands.</summary>
        static string[] Run(string commands, bool testMode = false)
        {
            AppSettings.InTestMode = testMode;
            AppSettings.ServerUrl = Server;
            AppSettings.ShownCompetitionPopup2020 = true;
            GC.Collect();
            try
            {
                return StartTests.RunProgram(new Commands(commands)).Split("----");
            }
            finally
            {
                AppSettings.InTestMode = false;
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Your_Day_is_the_first_page_after_sign_in_with_urgent_notices_today_and_upcoming_and_opens_what_an_item_names(bool testMode)
        {
            AppSettings.UpdateNoticeReadForCurrentVersion = false;

            var screens = Run(string.Format(SignIn, "student1") + "wait What's new in briviNex\nback\nwait CS4001 Programming Fundamentals\nwait An briviNex update is available\n" +
                              "item t-yourdaylist 1\nback\nitem t-yourdaylist 8\nitem t-yourdaylist 3\nback\nitem t-yourdaylist 5\nback\n" + SignOut, testMode);

            var yourDay = screens.First(s => s.Contains("CS4001"));
            Assert.Contains("== Your Day ==", yourDay);
            Assert.Contains("An briviNex update is available", yourDay);
            Assert.Contains("[t-yourdaylist 0] Alerts", yourDay);
            Assert.Contains("[t-yourdaylist 1] Owen Building closed Saturday for power works", yourDay);
            Assert.Contains("[t-yourdaylist 2] Today", yourDay);
            Assert.Contains("[t-yourdaylist 3] 09:00 | CS4001 Programming Fundamentals | Lecture, Owen Building OW-101", yourDay);
            Assert.Contains("[t-yourdaylist 5] Due back today | Clean Code is due back", yourDay);
            Assert.Contains("[t-yourdaylist 6] Upcoming", yourDay);
            var notice = Array.FindIndex(screens, s => s.Contains("(web page) Owen Building closed Saturday for power works"));
            Assert.Contains("== Notice (back) ==", screens[notice]);
            // An Outlook event opens nothing.
            Assert.Contains("== Your Day ==", screens[notice + 2]);
            Assert.Contains("== Timetable", screens[notice + 3]);
            Assert.Contains("== Library", screens[notice + 5]);
            Assert.False(AppSettings.IsLoggedIn);
        }
    }
}
