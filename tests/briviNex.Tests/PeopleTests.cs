/*
 * UI tests for the people and places pages. Each test builds a script of screen commands: sign in,
 * taps, picks, typing and repeated looks. Run sets the shared static AppSettings, runs the program
 * with that script and splits what it prints into one string per screen. The asserts then read
 * those screens, mostly counted from the end, one screen per command. Opening is a reader that
 * passes lines through and turns an "open" line into pushing a page.
 */
using System;
using System.IO;
using System.Linq;
using briviNex.Core.Helpers;
using briviNex.UI.Pages;
using briviNex.UI.Pages.Directory;
using briviNex.UI.Pages.Help.IAsk;
using briviNex.Server;
using Xamarin.Forms;
using Xunit;

namespace briviNex.Tests
{
    /// <summary>People and places, each run from the program's start in test mode (or on the server): PC finder, maps, library, profile, directory.</summary>
    public class PeopleTests
    {
        /// <summary>Looks at the screen again a few times, as a user waits for data that comes after a delay.</summary>
        const string Wait = "show\nshow\nshow\nshow\nshow\nshow\nshow\nshow\nshow\nshow\n";
        /// <summary>
        /// Unlike the home tests' sign-in, this ends with one "show", so the screen is looked at
        /// once more after the sign-in button is tapped.
        /// </summary>
        const string SignIn = "tap t-onboarding-signin\ntype t-username {0}\ntype t-password Password1\ntap t-signinbtn\nshow\n";

        /// <summary>Runs the program in test mode, or on a server of its own.</summary>
        static string[] Run(string commands, bool onServer = false)
        {
            // Test mode and the server are exclusive here: a server run turns test mode off before
            // the program starts.
            AppSettings.InTestMode = !onServer;
            // Each server run starts a new server from ApiServer.Start and points the app at the
            // address it returns.
            if (onServer)
                AppSettings.ServerUrl = ApiServer.Start().GetAwaiter().GetResult();
            // An empty login id and no person type make the program start signed out, as the
            // scripts expect with their first tap on the onboarding sign-in.
            AppSettings.UserLoginId = "";
            AppSettings.UserPersonType = null;
            try
            {
                // The appended "quit" ends the program once the script is used up. Splitting on
                // "----" gives one string per screen, so a test's last command is screens[^1].
                return StartTests.RunProgram(commands + "quit\n").Split("----");
            }
            finally
            {
                // Reset in finally, so a later test starts with test mode off even if this run
                // threw.
                AppSettings.InTestMode = false;
            }
        }

        [Fact]
        public void The_pc_finder_shows_the_free_pcs_per_campus_and_building()
        {
            // The trailing Wait gives the free-PC counts time to arrive before the last screen is
            // read.
            var screens = Run(string.Format(SignIn, "student1") + "tap t-toolbar-more\ntap t-appdrawer-pcfinder\n" + Wait);

            Assert.Contains("== PC Finder ==", screens[^1]);
            Assert.Contains("City Campus | Library | 59 of 130 free", screens[^1]);
            Assert.Contains("Park Campus | Collegiate Hall | 28 of 35 free", screens[^1]);
            Assert.DoesNotContain("could not be refreshed", screens[^1]);
        }

        [Fact]
        public void The_map_pins_the_chosen_campus_and_its_detail_opens_the_website()
        {
            // With no sign-in, each of the five commands adds one screen, the first at index 2. So
            // 2 to 6 are, in turn: the default campus, campus 1, the third map segment, the campus
            // info page and the opened website.
            var screens = Run("tap t-toolbar-maps\npick t-maps-campus 1\npick MySegmentedControl 2\ntap Info\ntap t-infoicon\n");

            // Carriage returns are stripped so the "\n" in the expected text matches whatever line
            // endings the map text uses.
            Assert.Contains("[MyMap] Map: pin Library | pin Owen Building | pin Student Union\n", screens[2].Replace("\r", ""));
            Assert.Contains("[MyMap] Map: pin Collegiate Hall\n", screens[3].Replace("\r", ""));
            Assert.Contains("[MyMap] Map: pin Visitor car park", screens[4]);
            Assert.Contains("== Park Campus (back) ==", screens[5]);
            Assert.Contains("[t-campusstreet1] Label: 200 Park Avenue", screens[5]);
            Assert.Contains("> opened https://www.university.example/campus/park", screens[6]);
        }

        [Fact]
        public void The_library_shows_the_loans_reservations_and_books_ready()
        {
            // No Wait follows, so the loans and reservations must already be on the screen drawn
            // after the toolbar tap.
            var screens = Run(string.Format(SignIn, "student1") + "tap t-toolbar-library\n");

            Assert.Contains("== Library ==", screens[^1]);
            Assert.Contains("[t-library-loaned] Label: 2", screens[^1]);
            Assert.Contains("[t-library-reserved] Label: 1", screens[^1]);
            Assert.Contains("[t-library-loans 1] Python Crash Course | On loan | Due back 07/01/2027", screens[^1]);
            Assert.DoesNotContain("t-library-charges", screens[^1]);
        }

        [Fact]
        public void A_book_search_finds_books_and_opens_a_book_with_its_abstract()
        {
            // From the end: ^4 follows the nonsense search, ^3 the real one, ^2 opening result 0,
            // and ^1 switching the details page to segment 1, where the abstract shows.
            var screens = Run(string.Format(SignIn, "student1") + "tap t-toolbar-library\ntap t-library-search\ntype t-summonsearchbar zzzzzz\n" +
                              "type t-summonsearchbar clean code\nitem t-summonresults 0\npick SegmentedControl 1\n");

            Assert.Contains("[t-noitemsmsg] Label: No items found", screens[^4]);
            Assert.Contains("[t-summonresults 0] Clean Code: A Handbook of Agile Software Craftsmanship | Martin, Robert C.", screens[^3]);
            Assert.Contains("== Book Details (back) ==", screens[^2]);
            Assert.Contains("Label: Even bad code can function.", screens[^1]);
        }

        [Fact]
        public void A_student_sees_the_profile_with_the_links_print_credit_and_history()
        {
            // ^3 is the profile's first segment with its links, ^2 segment 1 with print credit and
            // history but no links, and ^1 follows the email tap.
            var screens = Run(string.Format(SignIn, "student1") + "tap t-toolbar-more\ntap t-appdrawer-profile\npick SegmentedControl 1\ntap t-profile-email\n");

            Assert.Contains("[t-profile-name] Label: Amy Patel", screens[^3]);
            Assert.Contains("[t-profile-links 0] Moodle", screens[^3]);
            Assert.Contains("[t-profile-printcredit] Label: Print credit: £4.20", screens[^2]);
            Assert.Contains("[t-profile-prints 1] Poster draft.pptx | 04/12/2026 11:47", screens[^2]);
            Assert.DoesNotContain("t-profile-links", screens[^2]);
            Assert.Contains("> opened mailto:amy.patel@student.university.example", screens[^1]);
        }

        [Fact]
        public void A_member_of_staff_sees_the_profile_with_the_annual_leave_left()
        {
            // Staff details come after a delay, hence the Wait before the last screen is read.
            var screens = Run(string.Format(SignIn, "staff1") + "tap t-toolbar-more\ntap t-appdrawer-profile\n" + Wait);

            Assert.Contains("[t-profile-jobtitle] Label: Senior Lecturer in Computing", screens[^1]);
            Assert.Contains("[t-profile-phone] Label: 0161 555 0142", screens[^1]);
            Assert.Contains("[t-profile-leave] Label: Annual leave left: 18 days", screens[^1]);
            Assert.Contains("[t-profile-links 0] HR self-service", screens[^1]);
        }

        /// <summary>Commands that open a page where a page not yet in the build (DirectoryPage) would open it.</summary>
        sealed class Opening : StringReader
        {
            /// <summary>
            /// Called on every "open" line, so each push gets a new page.
            /// </summary>
            readonly Func<Page> page;

            public Opening(string commands, Func<Page> page) : base(commands)
            {
                this.page = page;
            }

            /// <summary>
            /// Every line but "open" passes through unchanged. On "open" the page is pushed onto
            /// the current page's navigation stack, and "show" is returned so the program draws the
            /// screen with it. MainPage must be a MasterPage, or the cast throws.
            /// </summary>
            public override string ReadLine()
            {
                var line = base.ReadLine();
                if (line != "open")
                    return line;
                ((MasterPage)Application.Current.MainPage).GetCurrentPage.Navigation.PushAsync(page());
                // The program never sees "open" itself, only a request to draw the screen again.
                return "show";
            }
        }

        [Fact]
        public void Staff_go_from_the_iask_notice_to_it_help_with_its_contact_points_and_tweets()
        {
            // The Wait runs before the contact point is tapped, so ^2 is the last look at the
            // loaded IT Help page and ^1 the dialler it opens.
            var screens = Run(string.Format(SignIn, "staff1") + "tap t-toolbar-more\ntap t-appdrawer-help\ntap t-help-iaskoption\ntap Go to IT Helpdesk\n" + Wait +
                              "tap t-ithelp-contactpoint\n");

            Assert.Contains("== IT Help (back) ==", screens[^2]);
            Assert.Contains("[t-ithelp-contact] Label: Call 0161 555 0199 or email itservicedesk@university.example", screens[^2]);
            Assert.Contains("[t-ithelp-tweets] WebView: (web page): Good morning! The IT Service Desk is open 08:00-20:00 today. | #ITHelp | December 10, 2026 at 08:30", screens[^2]);
            Assert.Contains("> opened tel:01615550199", screens[^1]);
        }

        [Fact]
        public void The_moodle_page_opens_from_the_drawer_and_offers_the_app()
        {
            var screens = Run(string.Format(SignIn, "student1") + "tap t-toolbar-more\ntap t-appdrawer-moodle\ntap t-moodle-download\n");

            Assert.Contains("== Moodle ==", screens[^2]);
            Assert.Contains("[t-moodle-download] Button: Get the Moodle app", screens[^2]);
            Assert.DoesNotContain("! ", screens[^1]);
        }

        /// <summary>
        /// Shared prefix that opens the directory from the app drawer after sign-in.
        /// </summary>
        const string Directory = "tap t-toolbar-more\ntap t-appdrawer-directory\n";

        [Theory]
        [InlineData("student1", false)]
        [InlineData("staff1", true)]
        public void The_directory_lists_my_contacts_and_calls_the_emergency_contact(string user, bool onServer)
        {
            // The same assertions must hold for a student in test mode and for staff on the
            // server. ^2 is the directory page and ^1 follows the emergency-contact tap.
            var screens = Run(string.Format(SignIn, user) + Directory + "tap t-emergencyContact\n", onServer);

            Assert.Contains("SegmentedControl: [My Contacts] | Faculties | Departments", screens[^2]);
            Assert.Contains("[t-MyContactsList 0] James Walker | 0161 555 0157", screens[^2]);
            Assert.Contains("Grid: Emergency Contact 0100 555 0199", screens[^2]);
            Assert.Contains("> opened tel:01632960123", screens[^1]);
        }

        [Fact]
        public void The_faculties_and_departments_list_their_contact_points_which_call_mail_or_browse()
        {
            // A segmented control is picked by its rendered text, with the chosen segment in
            // brackets. After the first pick the text becomes "My Contacts | [Faculties] |
            // Departments", so the second pick has to name it that way.
            var screens = Run(string.Format(SignIn, "student1") + Directory + "pick [My Contacts] | Faculties | Departments 1\ntap 0161 555 0120\n" +
                              "pick My Contacts | [Faculties] | Departments 2\ntap library.university.example\n", true);

            Assert.Contains("[list 3] Faculty of Science and Engineering", screens[^4]);
            Assert.Contains("[list 5] Email | scieng@university.example", screens[^4]);
            Assert.Contains("> opened tel:01615550120", screens[^3]);
            Assert.Contains("[list 4] Security (24 hours)", screens[^2]);
            Assert.Contains("> opened https://library.university.example/", screens[^1]);
        }

        [Fact]
        public void The_directory_search_finds_people_by_name_and_no_one_for_an_unknown_name()
        {
            // The last "type" carries no text, which is the empty search the final asserts check.
            var screens = Run(string.Format(SignIn, "student1") + Directory + "tap t-search-contact\ntype t-directory-search zzzz\ntype t-directory-search walker\n" +
                              "type t-directory-search\n", true);

            // ^3 follows "zzzz", giving zero rows, and ^2 follows "walker", giving one row.
            Assert.Contains("[t-directory-results] ListView: 0 rows", screens[^3]);
            Assert.Contains("[t-directory-results] ListView: 1 rows", screens[^2]);
            Assert.Contains("[t-directory-results 0] James | Lecturer in Computer Systems", screens[^2]);
            // An empty search sends nothing and leaves the page as it was, not busy.
            Assert.Contains("[t-directory-results 0] James | Lecturer in Computer Systems", screens[^1]);
            Assert.DoesNotContain("(busy)", screens[^1]);
        }

        [Fact]
        public void A_directory_search_opens_a_profile_that_mails_and_asks_before_removing_the_contact()
        {
            // From the end: ^5 is the walker results, ^3 the mail link, ^2 the remove prompt, and
            // ^1 the screen after answering No.
            var screens = Run(string.Format(SignIn, "student1") + Directory + "tap t-search-contact\ntype t-directory-search walker\n" +
                              "item t-directory-results 1\ntap t-directoryprofile-email\ntap t-removecontact\nalert No\n");

            Assert.Contains("[t-directory-results 1] James | Lecturer in Computer Systems", screens[^5]);
            // The profile's title comes with its details, which may come a moment after the page.
            var profile = screens.First(s => s.Contains("== James Walker (back) =="));
            Assert.Contains("[t-directoryprofile-phone] Label: 0161 555 0157", profile);
            Assert.Contains("[t-removecontact]", profile);
            Assert.Contains("> opened mailto:j.walker@university.example", screens[^3]);
            Assert.Contains("! Alert: Remove Contact", screens[^2]);
        }

        [Fact]
        public void A_contact_added_from_a_profile_is_stored_and_shown_in_my_contacts_until_removed()
        {
            // Run on the server, so the added contact is stored there and seen by the My Contacts
            // list. From the end: ^9 is Carter's profile with its add button, ^5 the list after
            // two backs, and ^1 the list after the removal and a final back.
            var screens = Run(string.Format(SignIn, "student1") + Directory + "tap t-search-contact\ntype t-directory-search carter\nitem t-directory-results 0\n" +
                              "tap t-addcontact\nalert Yes\nback\nback\nitem t-MyContactsList 0\ntap t-removecontact\nalert Yes\nback\n", true);

            Assert.Contains("[t-addcontact]", screens[^9]);
            Assert.Contains("[t-MyContactsList 0] Dr Helen Carter | 0161 555 0142", screens[^5]);
            // Carter's addition takes the list to three rows; removing him brings it back to two,
            // as the last screen checks.
            Assert.Contains("[t-MyContactsList] ListView: 3 rows", screens[^5]);
            Assert.Contains("[t-MyContactsList] ListView: 2 rows", screens[^1]);
            Assert.DoesNotContain("Helen Carter", screens[^1]);
        }
    }
}
