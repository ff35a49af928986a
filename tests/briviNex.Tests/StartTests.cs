/*
 * Runs the Android activity in-process through its lifecycle and captures all screen output as one
 * string, which the test searches for a full sign-in and sign-out flow. RunProgram points the
 * static FormsAppCompatActivity.Output at a buffer and restores the console afterwards, so the
 * redirect affects the whole process while it runs. The test sets static AppSettings values first,
 * because they carry over from earlier tests.
 */
using System;
using System.IO;
using Android.App;
using briviNex.Core.Helpers;
using briviNex.Droid;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace briviNex.Tests
{
    public class StartTests
    {
        /// <summary>Starts the program as example/ does (Android's part) and uses its screen with the given commands.</summary>
        internal static string RunProgram(string commands) => RunProgram(new StringReader(commands));

        internal static string RunProgram(TextReader commands)
        {
            var output = new StringWriter();
            // Set before the activity exists, so output from OnCreate onward is captured.
            FormsAppCompatActivity.Output = output;
            var activity = new MainActivity();
            var android = new Instrumentation();
            try
            {
                // A null bundle means a fresh start with no saved state.
                android.CallActivityOnCreate(activity, null);
                android.CallActivityOnStart(activity);
                android.CallActivityOnResume(activity);
                activity.Screen.Run(commands);
                android.CallActivityOnPause(activity);
                android.CallActivityOnStop(activity);
            }
            finally
            {
                // Screen may still be null if OnCreate threw, and restoring Output here keeps
                // later tests printing to the console after a failure.
                activity.Screen?.Dispose();
                FormsAppCompatActivity.Output = Console.Out;
            }
            return output.ToString();
        }

        [Fact]
        public void A_student_signs_in_and_out_from_the_start_in_test_mode()
        {
            AppSettings.InTestMode = true;
            AppSettings.UserLoginId = ""; // signed out, whichever test ran before
            AppSettings.UserPersonType = null;
            // Notifications still to come, kept for the signed-in user: signing out must leave none for the next user.
            AppSettings.Notifications = "[{\"NotificationId\":1,\"NotifyTime\":\"2099-01-01T09:00:00\"},{\"NotificationId\":2,\"NotifyTime\":\"2099-01-02T09:00:00\"}]";
            GC.Collect();
            try
            {
                // Each index picks the text after the i-th "----" separator, so these assertions
                // depend on how many separators each command prints.
                var screens = RunProgram("tap t-onboarding-signin\ntype t-username student1\ntype t-password Password1\ntap t-signinbtn\n" +
                                         "tap t-toolbar-more\ntap t-appdrawer-settings\ntap Logout\nquit\n").Split("----");

                Assert.Contains("[t-onboarding-signin] Button: Sign In", screens[1]);
                Assert.Contains("[t-username] Entry: student1", screens[3]);
                Assert.Contains("[t-toolbar-yourday]", screens[5]);
                Assert.Contains("[t-appdrawer-profile] Grid: Amy Patel", screens[6]);
                Assert.Contains("== Welcome", screens[8]);
                Assert.False(AppSettings.IsLoggedIn);
                // Signing out must leave an empty JSON array, not the two pending notifications
                // set above.
                Assert.Equal("[]", AppSettings.Notifications);
            }
            finally
            {
                // AppSettings is static, so test mode is switched off even when an assertion
                // fails.
                AppSettings.InTestMode = false;
            }
        }
    }
}
