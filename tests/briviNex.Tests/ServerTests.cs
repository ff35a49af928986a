/*
 * Runs the app's Live services against an in-process server started once for the class. SignIn
 * drives the login view model as the app would. Fetch then calls one service's GetDataAsync
 * directly and returns its data with its HasError flag. Both depend on the static AppSettings and
 * on the container that AppSetup().Init() rebuilds on each sign-in, so Fetch must follow SignIn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.Models.ViewModels;
using briviNex.Core.Services.Interfaces;
using briviNex.Core.Services.Live;
using briviNex.Droid.Helpers.PushNotifications;
using briviNex.Server;
using Xamarin.Forms;
using Xunit;
using static briviNex.Core.Models.Enums;

namespace briviNex.Tests
{
    /// <summary>
    /// The app's Live services against the replacement server, started in this process on a free port.
    /// </summary>
    public class ServerTests
    {
        static readonly string Server = ApiServer.Start().GetAwaiter().GetResult();

        static async Task<LoginViewModel> SignIn(string username, string password, bool testMode = false)
        {
            // Set before Init, which chooses services from it, and cleared at the end so the
            // static setting does not carry into the next test.
            AppSettings.InTestMode = testMode;
            AppSettings.ServerUrl = Server;
            DependencyService.Register<FirebaseService>(); // the phone's push registration, which the Android start registers
            new AppSetup().Init();
            await AppContainer.Container.Resolve<ILoginManager>().Logout();

            var login = AppContainer.Container.Resolve<LoginViewModel>();
            login.OnAppearing();
            login.Username = username;
            login.Password = password;
            login.LoginCommand.Execute(null);
            // Waits for either outcome, an error shown or a signed-in user, so bad credentials
            // return instead of timing out.
            await TestEnvironment.Until(() => !login.IsLoading && (login.ShowError || AppSettings.IsLoggedIn));
            login.OnDisappearing();
            AppSettings.InTestMode = false;
            return login;
        }

        /// <summary>Runs a Live service as its manager would, and gives what it read.</summary>
        static async Task<(T Data, bool HasError)> Fetch<TService, T>(Action<TService> set = null) where TService : IBaseService<T>
        {
            // Resolved through the interface and cast to BaseService<T> to reach GetDataAsync and
            // HasError; a service not derived from it throws InvalidCastException.
            var service = (BaseService<T>)(object)AppContainer.Container.Resolve<TService>();
            // Inputs such as dates, a query or an id are set before the call.
            set?.Invoke((TService)(object)service);
            var data = (T)await service.GetDataAsync();
            return (data, service.HasError);
        }

        [Theory]
        [InlineData("student1", "Password1", "student1", UserType.Student)]
        [InlineData("H.Carter@university.example", "Password1", "staff1", UserType.Staff)]
        public async Task A_right_name_or_email_and_password_signs_in_with_fresh_keys_and_the_first_page_has_its_data(string name, string password, string id, UserType type)
        {
            var login = await SignIn(name, password);

            Assert.False(login.ShowError);
            Assert.Equal(id, AppSettings.UserLoginId);
            Assert.Equal(type, AppSettings.PersonType);
            // A fresh public key is 32 lower-case hex characters.
            Assert.Matches("^[0-9a-f]{32}$", AppSettings.UserPublicKey);
            var feed = await Fetch<IYourDayService, YourDay>();
            Assert.False(feed.HasError);
            // Every item in today's feed starts today.
            Assert.All(feed.Data.TodayItems, item => Assert.Equal(DateTime.Today, DateTime.Parse(item.Start).Date));
        }

        [Theory]
        [InlineData("student1", "password1")]
        [InlineData("", "")]
        public async Task A_wrong_password_or_empty_fields_show_the_error_and_sign_nobody_in(string name, string password)
        {
            var login = await SignIn(name, password);

            Assert.True(login.ShowError);
            Assert.Contains("problem signing in", login.ErrorMsg);
            Assert.False(AppSettings.IsLoggedIn);
        }

        [Fact]
        public async Task A_stale_key_gets_403_invalid_key_and_signs_the_user_out()
        {
            await SignIn("student1", "Password1");
            // Overwriting the private key makes the next request use a key the server does not
            // accept.
            AppSettings.UserPrivateKey = "stale";

            var profile = await Fetch<IUserProfileService, UserProfile>();

            Assert.True(profile.HasError);
            Assert.False(AppSettings.IsLoggedIn);
            var response = await new HttpClient().GetAsync(Server + "/api/users/student1?prk=stale&pk=stale");
            Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
            Assert.Equal("invalid key", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task In_test_mode_the_same_sign_in_works_through_the_mock_login()
        {
            var login = await SignIn("student2", "Password1", testMode: true);

            Assert.False(login.ShowError);
            Assert.Equal("student2", AppSettings.UserLoginId);
            // The mock login stores this literal instead of a generated key.
            Assert.Equal("<none>", AppSettings.UserPublicKey);
        }

        [Fact]
        public async Task The_timetable_holds_only_the_weekdays_between_start_and_end()
        {
            await SignIn("student1", "Password1");
            // The start is a Tuesday and the end five days later a Sunday, so only days 8 to 11,
            // Tuesday to Friday, may have events.
            var tuesday = new DateTime(2026, 12, 8);

            var timetable = await Fetch<ITimetableService, Timetable>(s => { s.Start = tuesday; s.End = tuesday.AddDays(5); });

            Assert.Equal(new[] { 8, 9, 10, 11 }, timetable.Data.Events.Select(e => e.Start.Day).Distinct());
        }
    

        [Fact]
        public async Task A_directory_search_finds_only_the_people_who_match_the_query()
        {
            await SignIn("student1", "Password1");

            // carter matches staff1 alone; nobody matches no one.
            var found = await Fetch<IDirectorySearchService, List<UserProfile>>(s => s.Query = "carter");
            var none = await Fetch<IDirectorySearchService, List<UserProfile>>(s => s.Query = "nobody");

            Assert.Equal(new[] { "staff1" }, found.Data.Select(p => p.LoginID));
            Assert.Empty(none.Data);
        }

        [Fact]
        public async Task A_removed_notice_is_gone_from_the_next_noticeboard_and_feed()
        {
            await SignIn("student2", "Password1");

            // The id given to the remove service has a -notice suffix, while the notice's Ref on
            // the board and in the feed is the bare number.
            var removed = await Fetch<INoticeboardRemoveService, string>(s => s.NoticeId = "90211-notice");
            var board = await Fetch<INoticeboardService, List<Notice>>();
            var feed = await Fetch<IYourDayService, YourDay>();

            Assert.False(removed.HasError);
            // The board still has other notices, so only the one notice went, not the whole board.
            Assert.NotEmpty(board.Data);
            Assert.DoesNotContain(board.Data, n => n.Ref == "90211");
            Assert.DoesNotContain(feed.Data.UrgentNotices, n => n.Ref == "90211");
        }
    }
}
