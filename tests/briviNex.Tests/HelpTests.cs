using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Models.General.YourCourse;
using briviNex.Core.Models.General;
using briviNex.Core.Models.Messages;
using briviNex.Core.Models.ViewModels;
using briviNex.Core.Services.Mock;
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
        static readonly string Server = ApiServer.Start().GetAwaiter().GetResult();

        class NoPushRegistration : IPushNotificationRegistration
        {
            public Task RequestNewRegistration() => Task.CompletedTask;
        }

        /// <summary>Stands for a list page: keeps the rows the view model hands it.</summary>
        class Rows<T> : IListViewDelegate<T>
        {
            public ObservableCollection<T> Source;
            public void SetListViewSource(ObservableCollection<T> source) => Source = source;
            public bool HasListViewSource => Source != null;
        }

        static async Task SignIn(string user, bool testMode = false)
        {
            AppSettings.InTestMode = testMode;
            AppSettings.ServerUrl = Server;
            DependencyService.Register<NoPushRegistration>();
            GC.Collect(); // the managers of earlier tests' containers stop answering messages, as in an app with one container
            GC.WaitForPendingFinalizers();
            new AppSetup().Init();
            await AppContainer.Container.Resolve<ILoginManager>().Logout();
            MockBaseService<string>.ClearCache();
            var login = Appear<LoginViewModel>();
            login.Username = user;
            login.Password = "Password1";
            login.LoginCommand.Execute(null);
            await TestEnvironment.Until(() => !login.IsLoading && AppSettings.IsLoggedIn);
            login.OnDisappearing();
            AppSettings.InTestMode = false;
        }

        /// <summary>Collects what is sent on a message, as a page that subscribes to it would see it.</summary>
        static List<T> Sent<T>(string message) where T : class
        {
            var sent = new List<T>();
            MessagingCenter.Subscribe<T>(sent, message, sent.Add);
            return sent;
        }

        static T Appear<T>() where T : BaseViewModel
        {
            var vm = AppContainer.Container.Resolve<T>();
            vm.OnAppearing();
            return vm;
        }

        [Theory]
        [InlineData("staff1", true)]
        [InlineData("student1", false)]
        public async Task The_help_index_shows_the_buildings_tile_to_staff_only_and_CAFM_HELP_off_keeps_it_in_the_app(string user, bool buildingsTile)
        {
            await SignIn(user);
            var features = AppContainer.Container.Resolve<IFeatureManager>();
            await features.GetData(true);
            await TestEnvironment.Until(() => features.GetData(false).Result?.Count > 0);

            var help = Appear<HelpViewModel>();

            Assert.Equal(buildingsTile, help.StudentIsVisible);
            Assert.False(await features.ShouldShowFeature("CAFM_HELP"));
        }

        [Fact]
        public async Task The_FM_list_shows_the_open_enquiries_first_and_the_closed_ones_on_the_other_segment()
        {
            await SignIn("staff1");
            var list = AppContainer.Container.Resolve<FMHelpdeskViewModel>();
            var rows = new Rows<FMHelpdeskEnquiry>();
            list.ListDelegate = rows;
            list.OnAppearing();
            await TestEnvironment.Until(() => list.OpenCalls?.Count > 0 && !list.IsLoading);

            Assert.Same(list.OpenCalls, rows.Source);
            Assert.True(list.FMListVisible);
            list.SegmentedIndex = 1;
            list.CallTypeSelectedCommand.Execute(null);
            Assert.Same(list.ClosedCalls, rows.Source);
            Assert.Equal(new[] { false }, rows.Source.Select(e => e.IsOpen).Distinct());
        }

        [Fact]
        public async Task The_FM_detail_shows_the_status_and_the_response_with_its_line_breaks()
        {
            await SignIn("staff1");
            var list = AppContainer.Container.Resolve<FMHelpdeskViewModel>();
            list.ListDelegate = new Rows<FMHelpdeskEnquiry>();
            list.OnAppearing();
            await TestEnvironment.Until(() => list.ClosedCalls?.Count > 0);

            var detail = AppContainer.Container.Resolve<FMHelpdeskDetailViewModel>();
            detail.LoadData(list.ClosedCalls[0]);
            detail.OnAppearing();

            Assert.Equal("Closed", detail.StatusTitle);
            Assert.Equal(Color.FromHex("#8CC63E"), detail.StatusColour);
            Assert.Equal("Tap washer replaced.\nChecked again the next morning: no leak.", detail.Comment);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public async Task Raising_an_FM_enquiry_cascades_its_choices_validates_it_and_lists_it_as_open(bool testMode)
        {
            await SignIn("staff1", testMode);
            var posted = Sent<ServiceResultMessage<CreateFMHelpdeskEnquiry>>("uk.ac.melvorix.ac.service.fmhelpdeskpost");
            var list = AppContainer.Container.Resolve<FMHelpdeskViewModel>();
            list.ListDelegate = new Rows<FMHelpdeskEnquiry>();
            list.OnAppearing();
            var form = Appear<FMHelpdeskFormViewModel>();
            form.LoadCachedData();
            await TestEnvironment.Until(() => form.Sites != null && form.Categories != null);

            form.SelectedSite = form.Sites.Last();
            await TestEnvironment.Until(() => form.Buildings != null);
            Assert.All(form.Buildings, b => Assert.Equal(form.SelectedSite.SiteID, b.SiteID));
            form.SelectedBuilding = form.Buildings[0];
            await TestEnvironment.Until(() => form.FloorsAvailable);
            form.SelectedFloor = form.Floors[0];
            await TestEnvironment.Until(() => form.RoomsAvailable);
            form.SelectedRoom = form.Rooms[0];
            form.SelectedCategory = form.Categories[1];
            await TestEnvironment.Until(() => form.FaultsAvailable);
            form.SelectedItem = form.Items[0];
            Assert.All(form.Items, i => Assert.Equal(form.SelectedCategory.PickListCategoryID, i.PickListCategoryID));

            form.SubmitFormCommand.Execute(null);
            Assert.True(form.ShowValidation);
            Assert.False(form.IsLoading);

            form.Description = "The window will not close.";
            form.SubmitFormCommand.Execute(null);
            await TestEnvironment.Until(() => posted.Count > 0);
            Assert.False(posted[0].HasError);
            if (!testMode)
                await TestEnvironment.Until(() => list.OpenCalls?.Any(e => e.FaultDetails == form.Description && e.Site == form.SelectedSite.Description) == true);
        }

        [Fact]
        public async Task The_iAsk_list_splits_open_and_closed_enquiries()
        {
            await SignIn("student1");
            var list = AppContainer.Container.Resolve<IAskViewModel>();
            var rows = new Rows<IAskEnquiry>();
            list.ListDelegate = rows;
            list.OnAppearing();
            await TestEnvironment.Until(() => list.OpenCalls?.Count > 0 && !list.IsLoading);

            Assert.Same(list.OpenCalls, rows.Source);
            Assert.Equal(new[] { "Open" }, list.OpenCalls.Select(e => e.Status).Distinct());
            Assert.Equal(new[] { "Closed" }, list.ClosedCalls.Select(e => e.Status).Distinct());
            Assert.True(list.IAskListVisible);
        }

        class Html : IWebViewDelegate
        {
            public string Shown;
            public void SetWebViewSource(HtmlWebViewSource source) => Shown = source.Html;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public async Task The_iAsk_detail_loads_the_enquiry_by_its_id_with_its_responses(bool testMode)
        {
            await SignIn("student1", testMode);
            var detail = AppContainer.Container.Resolve<IAskDetailViewModel>();
            var html = new Html();
            detail.WebViewDelegate = html;
            detail.OnAppearing();
            detail.LoadData("1001");
            await TestEnvironment.Until(() => detail.Enquiry != null && !detail.IsLoading);

            Assert.Equal("1001", detail.Enquiry.Id);
            Assert.True(detail.HasSubItems);
            Assert.Contains("Responses", html.Shown);
            Assert.Contains(detail.Enquiry.Items[0].Comment, html.Shown);
        }

        [Fact]
        public async Task An_iAsk_enquiry_needs_a_title_and_a_comment_and_once_posted_is_listed_as_open()
        {
            await SignIn("student2");
            var list = AppContainer.Container.Resolve<IAskViewModel>();
            list.ListDelegate = new Rows<IAskEnquiry>();
            list.OnAppearing();
            var posted = Sent<ServiceResultMessage<IAskEnquiry>>("uk.ac.melvorix.service.iaskpost");
            var form = Appear<IAskFormViewModel>();

            form.Title = "Library card";
            form.Comment = " ";
            form.SubmitFormCommand.Execute(null);
            Assert.True(form.ShowValidation);

            form.Comment = "My card does not open the gates.";
            form.SubmitFormCommand.Execute(null);
            await TestEnvironment.Until(() => posted.Count > 0);
            Assert.False(posted[0].HasError);
            list.LoadDataAsync(true);
            await TestEnvironment.Until(() => list.OpenCalls?.Any(e => e.Title == "Library card" && e.Comment == form.Comment) == true);
        }

        [Fact]
        public async Task Staff_must_accept_the_policy_a_decline_or_a_policy_403_sends_them_back_and_accepting_is_stored()
        {
            await SignIn("staff1");
            var dpaChanged = Sent<DPAMessage>("DPAChanged");
            var dashboards = Sent<ServiceResultMessage<YourCourseDashboard>>("uk.ac.melvorix.ac.service.yourcourse.dashboard");
            var dpa = AppContainer.Container.Resolve<IDPAManager>();
            await dpa.GetData(false);
            await TestEnvironment.Until(() => dpaChanged.Any(m => m.HasAccess && !m.AcceptedPolicy));

            var policy = Appear<DPAPolicyViewModel>();
            await TestEnvironment.Until(() => policy.Markup?.Contains("data protection training") == true);
            Assert.Contains("href=\"http://action-accept\"", policy.Markup);
            policy.DeclinePolicy();
            Assert.Contains(dpaChanged, m => m.TappedDecline && !m.AcceptedPolicy);

            await AppContainer.Container.Resolve<IYourCourseDashboardManager>().GetData();
            await TestEnvironment.Until(() => dashboards.Count > 0);
            Assert.True(dashboards[0].HasError);
            Assert.Contains(dpaChanged, m => m.Encountered403);

            policy.AcceptPolicy();
            await TestEnvironment.Until(() => dpaChanged.Any(m => m.AcceptedPolicy) && dpa.AcceptedPolicy);
            await AppContainer.Container.Resolve<IYourCourseDashboardManager>().GetData();
            await TestEnvironment.Until(() => dashboards.Count > 1);
            Assert.False(dashboards[1].HasError);
        }

        [Fact]
        public async Task In_test_mode_accepting_the_policy_is_remembered_by_the_mock()
        {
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
