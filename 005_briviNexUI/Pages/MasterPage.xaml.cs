/*
 * Hosts the app shell: a content area, a tab bar view and a feature drawer, with the tab and
 * drawer feature lists chosen by the signed-in user type. SetFeatureList rebuilds those lists and
 * clears the per-feature page cache, then navigates to a start or redirect feature. Navigation
 * creates or reuses one page per feature, routes attendance and staff course features to a shared
 * policy page until the policy is accepted, and swaps that page into the content area. Layout
 * switches between a slide-in drawer below 840 units of width and an always-visible drawer above
 * it. MessagingCenter messages for log in/out, policy changes, notifications and app activation
 * drive rebuilds and notice navigation.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using briviNex.UI.Pages.News;
using briviNex.UI.Pages.Directory;
using briviNex.UI.Pages.YourDay;
using briviNex.UI.Pages.TimeTable;
using briviNex.UI.Pages.Profile;
using briviNex.UI.Pages.Help;
using briviNex.UI.Pages.PcFinder;
using briviNex.UI.Pages.SignIn;
using briviNex.UI.Pages.Maps;
using briviNex.UI.Pages.Moodle;
using briviNex.UI.Pages.Library;
using briviNex.UI.Pages.SAM;
using briviNex.UI.Pages.Noticeboard;
using briviNex.UI.Pages.DPA;
using briviNex.UI.Pages.YourCourse;
using briviNex.UI.Pages.YourCourse.StaffArea;
using briviNex.UI.Views;
using Autofac;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using briviNex.Core;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Models.General;
using briviNex.Core.Models.Messages;
using briviNex.Core.Helpers;

namespace briviNex.UI.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MasterPage : ContentPage
    {
        /// <summary>
        /// Raised by NavigateToAsync(Page, FeatureType) after the content area is swapped; Feature
        /// is DPAPolicy when a gated feature was redirected to the policy page, not the feature
        /// that was asked for.
        /// </summary>
        public class ContentPageChangeEventArgs : EventArgs
        {
            private FeatureType _feature;
            private Page _page;

            public ContentPageChangeEventArgs(FeatureType feature, Page page)
            {
                _feature = feature;
                _page = page;
            }

            public FeatureType Feature => _feature;

            public Page Page => _page;
        }

        /// <summary>
        /// Before-and-after snapshot of the drawer state; the previous values are read before
        /// _drawOpen or _isAlwaysVisible change, so handlers can tell which of the two flags
        /// actually flipped.
        /// </summary>
        public class FeatureDrawerVisibilityChangedEventArgs : EventArgs
        {
            private bool _prevAlwaysVisible;
            private bool _prevHidden;
            private bool _alwaysVisible;
            private bool _hidden;

            public FeatureDrawerVisibilityChangedEventArgs(bool prevAlwaysVisible, bool prevHidden, bool alwaysVisible, bool hidden)
            {
                _prevAlwaysVisible = prevAlwaysVisible;
                _prevHidden = prevHidden;
                _alwaysVisible = alwaysVisible;
                _hidden = hidden;
            }

            public bool AlwaysVisible => _alwaysVisible;

            public bool Hidden => _hidden;

            public bool PreviousAlwaysVisible => _prevAlwaysVisible;

            public bool PreviousHidden => _prevHidden;
        }


        /// <summary>
        /// Only raised when the displayed page is replaced; the pop-to-root branch of
        /// NavigateToAsync does not raise it.
        /// </summary>
        public event EventHandler<ContentPageChangeEventArgs> ContentPageChanged;
        public event EventHandler<FeatureDrawerVisibilityChangedEventArgs> FeatureDrawerVisibilityChanged;
        /// <summary>
        /// Resolved from the root container in the constructor and used by SetFeatureList for
        /// students outside test mode.
        /// </summary>
        public IBLEBeaconManager _bleManager;

        /// <summary>
        /// Drawer width is Width minus this margin, capped at MaxFeatureDrawWidth: a 375-wide
        /// screen gives 335, a 1024-wide one gives 984, capped to 400.
        /// </summary>
        const double FeatureDrawLeftMargin = 40;
        const double MaxFeatureDrawWidth = 400;
        /// <summary>
        /// Milliseconds, used for the drawer slide and for the tablet margin animation in
        /// NavigateToAsync.
        /// </summary>
        const uint DrawerOpeningSpeed = 100;

        private bool _navigationLock = false;
        /// <summary>
        /// The default DateTime means no navigation has been accepted since the last rebuild;
        /// SetFeatureList resets it so its own navigation is never throttled. Otherwise a
        /// navigation within 150 ms of the last accepted one is dropped, unless it targets
        /// DPAPolicy.
        /// </summary>
        private DateTime _naviagationTimeStampLock = new DateTime();
        /// <summary>
        /// True while the drawer is shown; IsFeatureHidden is its negation and UpdateLayout forces
        /// it to match _isAlwaysVisible.
        /// </summary>
        private bool _drawOpen = false;
        private bool _isAlwaysVisible = false;
        /// <summary>
        /// Base tab bar row height, captured on the first OnActivated so later activations add the
        /// device border to the base rather than to an already enlarged height.
        /// </summary>
        private double _tabBarHeight = 0;
        private Page _currentPage = null;
        /// <summary>
        /// Starts as Unknown, so the first SetFeatureList always differs from the start feature and
        /// navigates.
        /// </summary>
        private FeatureType _currentFeature = FeatureType.Unknown;

        /// <summary>
        /// One cached page per feature, cleared on every SetFeatureList, so pages are rebuilt after
        /// log in/out or policy changes. A gated feature that was redirected is stored under
        /// DPAPolicy, not under its own key, so its access check runs again on the next request.
        /// </summary>
        public Dictionary<FeatureType, Page> featurePages = new Dictionary<FeatureType, Page>();

        public List<AppFeature> TabbedFeatures { get; set; }
        public List<AppFeature> DrawerFeatures { get; set; }

        public IDPAManager DPAManager { get; private set; }

        /// <summary>
        /// Last feature requested through NavigateToAsync(FeatureType), passed as the redirect when
        /// the policy state changes so the user lands on that feature again; cleared on decline and
        /// on log in/out.
        /// </summary>
        FeatureType DPARedirectFeature { get; set; }

        private NavigationPage _dpaPage = null;

        /// <summary>
        /// Created on first use and shared by both gated features. Unlike featurePages it is never
        /// cleared, so the same policy page instance is reused across rebuilds.
        /// </summary>
        private NavigationPage DPAPage
        {
            get
            {
                if (_dpaPage == null)
                {
                    _dpaPage = new NavigationPage(new DPAPolicyPage());
                }

                return _dpaPage;
            }
        }

        /// <summary>
        /// The DPA manager is resolved inside a lifetime scope that is disposed at the end of the
        /// using block, while the instance is kept. The casts assume the XAML content of the tab
        /// bar and drawer views are TabBarPage and FeatureDrawerPage; both get a back-reference to
        /// this page before the feature lists are set.
        /// </summary>
        public MasterPage()
        {
            InitializeComponent();

            using (var scope = AppContainer.Container.BeginLifetimeScope())
            {
                DPAManager = scope.Resolve<IDPAManager>();
            }

            Content.SizeChanged += UpdateLayout;

            (TabbedPageView.Content as TabBarPage).Master = this;
            (FeatureDrawer.Content as FeatureDrawerPage).Master = this;

            _bleManager = AppContainer.Container.Resolve<IBLEBeaconManager>();

            // Subscribed here and again in OnAppearing, which unsubscribes first so only one
            // handler stays registered.
            MessagingCenter.Subscribe<DPAMessage>(this, "DPAChanged", DPAChanged);
            SetFeatureList();

            // Subscribed only here and not removed in OnDisappearing, so activation handling
            // continues while the page is hidden.
            MessagingCenter.Subscribe<string>(this, "ApplicationEvent", ApplicationEvent);
        }

        /// <summary>
        /// Async void, so callers cannot await it. Staff first refresh policy data, passing true
        /// when the triggering message reports a 403. Lists default to the guest set with
        /// Onboarding as the start feature; students get their lists and YourDay; staff get the DPA
        /// variants only when the manager grants access.
        /// </summary>
        private async void SetFeatureList(LogInOutMessage message = null, FeatureType redirect = FeatureType.Unknown, DPAMessage dpaMessage = null)
        {
            if (AppSettings.PersonType == UserType.Staff)
            {
                await DPAManager.GetData(dpaMessage != null && dpaMessage.Encountered403);
            }

            TabbedFeatures = FeatureHelper.GuestTabbedFeatures;
            DrawerFeatures = FeatureHelper.GuestDrawerFeatures;

            FeatureType startFeature = FeatureType.Onboarding;

            // Every feature page is recreated on its next navigation, which picks up the new user
            // type and policy state.
            featurePages.Clear();

            if (AppSettings.PersonType == UserType.Student)
            {
                TabbedFeatures = FeatureHelper.StudentTabbedFeatures;
                DrawerFeatures = FeatureHelper.StudentDrawerFeatures;
                startFeature = FeatureType.YourDay;
            }
            else if (AppSettings.PersonType == UserType.Staff)
            {
                TabbedFeatures = DPAManager.HasAccess? FeatureHelper.StaffTabbedFeaturesDPA : FeatureHelper.StaffTabbedFeatures;
                DrawerFeatures = DPAManager.HasAccess ? FeatureHelper.StaffDrawerFeaturesDPA : FeatureHelper.StaffDrawerFeatures;
                startFeature = FeatureType.YourDay;
            }

            (TabbedPageView.Content as TabBarPage).Tabs = TabbedFeatures;
            (FeatureDrawer.Content as FeatureDrawerPage).Items = DrawerFeatures;

            // Platform access is requested once, guarded by a persisted flag, while the beacon
            // region is updated on every rebuild.
            if (AppSettings.PersonType == UserType.Student && !AppSettings.InTestMode)
            {
                if (!AppSettings.RequestedLocationForBluetooth)
                {
                    _bleManager.RequestPlatformAccess();
                    AppSettings.RequestedLocationForBluetooth = true;
                }
                _bleManager.UpdateBLERegionForDetecting();
            }

            // Library data is loaded on login and startup rebuilds but not on rebuilds triggered
            // by a policy change; the call is not awaited.
            if (AppSettings.IsLoggedIn && dpaMessage == null)
            {
                var libraryManager = AppContainer.Container.Resolve<ILibraryManager>();
                libraryManager.GetData();
            }

            _naviagationTimeStampLock = new DateTime();

            // With no redirect, navigation happens only if the current feature is not the start
            // feature: staff already on YourDay stay put. With a redirect, navigation happens
            // unless the redirect is already current. Example: after accepting the policy, current
            // is DPAPolicy and the redirect is YourCourse, so YourCourse is opened. The navigation
            // is not awaited.
            if (redirect != FeatureType.Unknown || _currentFeature != startFeature)
            {
                if (redirect == FeatureType.Unknown || _currentFeature != redirect)
                    NavigateToAsync(redirect == FeatureType.Unknown ? startFeature : redirect);
            }

            // Recomputes placement because guests and signed-in users get different drawer
            // layouts.
            UpdateLayout(null, null);
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // On log in/out the mock cache is cleared in test mode and policy state is reset. The
            // rebuild runs on the main thread with the redirect cleared, so the start feature for
            // the new user type is shown.
            MessagingCenter.Subscribe<LogInOutMessage>(this, "LogInOut", async message =>
            {
                if (AppSettings.InTestMode)
                {
                    briviNex.Core.Services.Mock.MockBaseService<string>.ClearCache();
                }

                DPAManager.Reset();

                Device.BeginInvokeOnMainThread(() =>
                {
                    DPARedirectFeature = FeatureType.Unknown;

                    SetFeatureList(message);
                });
            });

            // Unsubscribing first prevents a second handler, since the constructor already
            // subscribed.
            MessagingCenter.Unsubscribe<DPAMessage>(this, "DPAChanged");
            MessagingCenter.Subscribe<DPAMessage>(this, "DPAChanged", DPAChanged);

            MessagingCenter.Subscribe<Dictionary<string, string>>(this, "NotificationReceived", NotificationEvent);
        }

        /// <summary>
        /// A decline clears the redirect, so the rebuild falls back to the start feature; any other
        /// change returns to the last requested feature. The rebuild is marshalled to the main
        /// thread because it changes views.
        /// </summary>
        private void DPAChanged(DPAMessage message)
        {
            if(message.TappedDecline)
                DPARedirectFeature = FeatureType.Unknown;

            Device.BeginInvokeOnMainThread(() =>
            {                    
                SetFeatureList(dpaMessage: message, redirect: DPARedirectFeature);
            });
        }

        /// <summary>
        /// Removes the three subscriptions added in OnAppearing; ApplicationEvent stays subscribed.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<LogInOutMessage>(this, "LogInOut");
            MessagingCenter.Unsubscribe<DPAMessage>(this, "DPAChanged");
            MessagingCenter.Unsubscribe<Dictionary<string, string>>(this, "NotificationReceived");
        }

        /// <summary>
        /// The redirect target is recorded before the access checks, so a later policy acceptance
        /// returns here. Attendance monitoring requires an accepted policy; YourCourse requires a
        /// student or an accepted policy. Otherwise the shared policy page is used and the feature
        /// becomes DPAPolicy.
        /// </summary>
        public async Task NavigateToAsync(FeatureType feature)
        {
            Page page = featurePages.ContainsKey(feature) ? featurePages[feature] : null;

            DPARedirectFeature = feature;

            if (page == null)
            {
                switch (feature)
                {
                    case FeatureType.Profile:
                        page = AppSettings.PersonType == UserType.Student ? new NavigationPage(new StudentProfilePage()) : new NavigationPage(new ProfilePage());
                        break;

                    case FeatureType.News:
                        page = new NavigationPage(new NewsListPage());
                        break;

                    case FeatureType.Maps:
                        page = new NavigationPage(new MapsPage());
                        break;

                    case FeatureType.Directory:
                        page = new NavigationPage(new DirectoryPage());
                        break;

                    case FeatureType.Onboarding:
                        page = new NavigationPage(new OnboardPage());
                        break;

                    case FeatureType.YourDay:
                        page = new NavigationPage(new YourDayPage());
                        break;

                    case FeatureType.Timetable:
                        page = new NavigationPage(new TimeTablePage());
                        break;

                    case FeatureType.LearningHub:
                        page = new NavigationPage(new OtherAppsPage());
                        break;

                    case FeatureType.Library:
                        page = new NavigationPage(new LibraryPage());
                        break;

                    case FeatureType.Noticeboard:
                        page = new NavigationPage(new NoticeListPage());
                        break;

                    case FeatureType.PcFinder:
                        page = new NavigationPage(new PcFinderPage());
                        break;

                    case FeatureType.Help:
                        page = new NavigationPage(new HelpIndexPage());
                        break;

                    case FeatureType.StudentAttendanceMonitoring:
                        if (DPAManager.AcceptedPolicy)
                        {
                            page = new NavigationPage(new SAMSessionListPage());
                        }
                        else
                        {
                            page = DPAPage;
                            feature = FeatureType.DPAPolicy;
                        }
                        break;

                    case FeatureType.YourCourse:
                        if (AppSettings.PersonType == UserType.Student || DPAManager.AcceptedPolicy)
                        {
                            if (AppSettings.PersonType == UserType.Student)
                                page = new NavigationPage(new YourCoursePage());
                            else
                                page = new NavigationPage(new StaffDashboardPage());
                        }
                        else
                        {
                            page = DPAPage;
                            feature = FeatureType.DPAPolicy;
                        }
                        break;

                    case FeatureType.Settings:
                        page = new NavigationPage(new SettingsPage());
                        break;

                    default:
                        page = new NavigationPage(new ContentPage() { Title = "Unknown" });
                        break;
                }

                // Every page built in the switch is a NavigationPage, so every new page gets the
                // bar colours.
                if (page is NavigationPage)
                {
                    (page as NavigationPage).BarBackgroundColor = Color.FromHex("#18334E");
                    (page as NavigationPage).BarTextColor = Color.White;
                }

                featurePages[feature] = page;
            }

            await NavigateToAsync(page, feature);
        }

        /// <summary>
        /// Two gates apply: a 150 ms throttle since the last accepted navigation, where Math.Abs
        /// also lets it pass if the clock moved backwards, and a switch that only happens for a
        /// different feature while the current page is visible and not busy. DPAPolicy bypasses
        /// both. Otherwise the current navigation stack pops to root: tapping YourDay while deep
        /// inside YourDay returns to its first page, and a different feature requested while the
        /// current page is busy also pops instead of switching.
        /// </summary>
        public async Task NavigateToAsync(Page page, FeatureType feature = FeatureType.Unknown)
        {
            if ((_naviagationTimeStampLock == new DateTime() ||
                Math.Abs((DateTime.Now - _naviagationTimeStampLock).TotalMilliseconds) > 150) ||
                feature == FeatureType.DPAPolicy)
            {
                _naviagationTimeStampLock = DateTime.Now;

                if ((feature != _currentFeature && (_currentPage == null || (_currentPage.IsVisible && !_currentPage.IsBusy))) || feature == FeatureType.DPAPolicy)
                {
                    ContentPageView.Content = page;

                    if (!IsFeatureAlwaysVisible)
                    {
                        HideFeatureDrawer();
                    }
                    else
                    {
                        // Guests get a zero-width drawer. The margin is first set with a bottom of
                        // 2, and the zero-distance animation's finished callback sets it back to 0
                        // after DrawerOpeningSpeed milliseconds.
                        var drawWidth = (AppSettings.PersonType == UserType.Guest ? 0 : ((Width - FeatureDrawLeftMargin) < MaxFeatureDrawWidth) ? Width - FeatureDrawLeftMargin : MaxFeatureDrawWidth);
                        ContentPageView.Margin = new Thickness(0, 0, drawWidth, 2);
                        var animation = new Animation(v => ContentPageView.TranslationX = v, 0, 0);                        
                        animation.Commit(this, "OpenDrawer", 14, DrawerOpeningSpeed, null, (v, c) => ContentPageView.Margin = new Thickness(0, 0, drawWidth, 0));
                    }

                    // State is updated before the event is raised, so handlers reading
                    // GetCurrentFeature see the new feature.
                    _currentPage = page;
                    _currentFeature = feature;

                    ContentPageChanged?.Invoke(this, new ContentPageChangeEventArgs(feature, page));
                }
                else if (ContentPageView.Content is NavigationPage)
                {
                    await (ContentPageView.Content as NavigationPage).PopToRootAsync();

                    if (!IsFeatureAlwaysVisible)
                    {
                        HideFeatureDrawer();
                    }
                }
            }
        }

        /// <summary>
        /// When the push manager is idle, it waits a second, fetches the notice, and pushes its
        /// detail onto the current feature's stack. While a refresh is running, it shows a modal
        /// loading page and waits for one service result message, unsubscribing on the first one. A
        /// detail page is pushed only for a non-error, non-null result. The modal is then closed if
        /// one is still open.
        /// </summary>
        public async Task NavigateToNotice(string noticeId)
        {
            AnalyticsHelper.LogNoticeNotificationClickThrough(noticeId);

            var pushNotificationManager = AppContainer.Container.Resolve<IPushNotificationManager>();

            if (!pushNotificationManager.IsRefreshing)
            {
                //Need this delay so that the app isn't still animating between tasks
                await Task.Delay(1000);

                var notice = await pushNotificationManager.GetData(noticeId);

                if (notice != null)
                {
                    AnalyticsHelper.LogNoticeNotificationClickThrough(noticeId);

                    await GetCurrentPage.Navigation.PushAsync(new NoticeDetailPage(notice));
                }
            }
            else
            {
                await Navigation.PushModalAsync(new LoadingPage());

                MessagingCenter.Subscribe<ServiceResultMessage<NotificationNotice>>(this, "uk.ac.melvorix.ac.service.notification", async (result) =>
                {
                    MessagingCenter.Unsubscribe<ServiceResultMessage<NotificationNotice>>(this, "uk.ac.melvorix.ac.service.notification");

                    if (!result.HasError)
                    {
                        var newNotice = result.Data;

                        if (newNotice != null)
                        {
                            await GetCurrentPage.Navigation.PushAsync(new NoticeDetailPage(newNotice));
                        }
                    }

                    if (Navigation.ModalStack.Any())
                    {
                        await Navigation.PopModalAsync();
                    }
                });
            }
        }

        public Page GetCurrentPage => _currentPage;
        public FeatureType GetCurrentFeature => _currentFeature;

        /// <summary>
        /// The tab bar row becomes base height plus the device's bottom border each time; with a
        /// base of 50 and a border of 20 it is 70 on every activation, not growing further.
        /// </summary>
        void ApplicationEvent(string appEvent)
        {
            if (appEvent == "OnActivated")
            {
                if (_tabBarHeight == 0)
                {
                    _tabBarHeight = TabbarHeightDefinition.Height.Value;
                }
                var platformHelper = DependencyService.Get<IPlatformHelper>();
                TabbarHeightDefinition.Height = _tabBarHeight + platformHelper.DeviceBorder.Bottom;
            }
        }

        /// <summary>
        /// Only payloads with entityType "notice" and an entityId are handled; others are ignored.
        /// The navigation is not awaited.
        /// </summary>
        private void NotificationEvent(Dictionary<string, string> payload)
        {
            if (payload.ContainsKey("entityType") && payload["entityType"] == "notice" && payload.ContainsKey("entityId"))
            {
                NavigateToNotice(payload["entityId"]);
            }
        }

        /// <summary>
        /// Guests and widths under 840 push the drawer and overlay off-screen by Width. Wider
        /// screens pin the drawer to the right and shrink the content by its width: at 1024 the
        /// drawer width is 400, so the content and tab bar get a right margin of 400 and the drawer
        /// a left margin of 624. The event is raised on every size change, even if nothing flipped.
        /// </summary>
        void UpdateLayout(object sender, EventArgs e)
        {
            var dw = (Width - FeatureDrawLeftMargin) < MaxFeatureDrawWidth ? Width - FeatureDrawLeftMargin : MaxFeatureDrawWidth;
            var prevAlwaysVisible = IsFeatureAlwaysVisible;
            var prevHidden = IsFeatureHidden;

            if (AppSettings.PersonType == UserType.Guest)
            {
                _isAlwaysVisible = false;
                ContentWrapper.TranslationX = 0;
                ContentWrapper.TranslationY = 0;
                ContentWrapper.HeightRequest = Height;
                ContentWrapper.WidthRequest = Width;
                ContentPageView.Margin = new Thickness(0, 0, 0, 0);
                TabbedPageView.Margin = new Thickness(0, 0, 0, 0);
                FeatureDrawerOverlay.TranslationX = Width;
                FeatureDrawer.TranslationX = Width;

                FeatureDrawer.Margin = new Thickness(Width - dw, 0, 0, 0);
            }
            //Phone 
            else if (Width < 840)
            {
                ContentWrapper.TranslationX = 0;
                ContentWrapper.TranslationY = 0;
                ContentWrapper.HeightRequest = Height;
                ContentWrapper.WidthRequest = Width;
                ContentPageView.Margin = new Thickness(0, 0, 0, 0);
                TabbedPageView.Margin = new Thickness(0, 0, 0, 0);
                FeatureDrawerOverlay.TranslationX = Width;
                FeatureDrawer.TranslationX = Width;

                FeatureDrawer.Margin = new Thickness(Width - dw, 0, 0, 0);

                _isAlwaysVisible = false;
            }
            //Tablet
            else
            {
                ContentWrapper.TranslationX = 0;
                ContentWrapper.TranslationY = 0;
                ContentWrapper.HeightRequest = Height;
                ContentWrapper.WidthRequest = Width;

                ContentPageView.Margin = new Thickness(0, 0, dw, 0);
                TabbedPageView.Margin = new Thickness(0, 0, dw, 0);
                FeatureDrawerOverlay.TranslationX = 0;
                FeatureDrawer.TranslationX = 0;

                FeatureDrawerOverlay.Margin = new Thickness(Width - dw, 0, 0, -49);
                FeatureDrawer.Margin = new Thickness(Width - dw, 0, 0, -49);

                _isAlwaysVisible = true;

            }

            ContentPageView.Content?.ForceLayout();

            // Drawer state follows the layout, so resizing below 840 closes the drawer and
            // resizing above it opens it.
            _drawOpen = _isAlwaysVisible;

            FeatureDrawerVisibilityChanged?.Invoke(this, new FeatureDrawerVisibilityChangedEventArgs(prevAlwaysVisible, prevHidden, IsFeatureAlwaysVisible, IsFeatureHidden));
        }

        public bool IsFeatureAlwaysVisible => _isAlwaysVisible;

        public bool IsFeatureHidden => !_drawOpen;

        /// <summary>
        /// Has no effect while the drawer is always visible.
        /// </summary>
        public void ToggleFeatureDrawer()
        {
            if (!IsFeatureAlwaysVisible)
            {
                if (!IsFeatureHidden)
                {
                    HideFeatureDrawer();
                }
                else
                {
                    ShowFeatureDrawer();
                }
            }
        }

        /// <summary>
        /// On Android a new drawer page is built with the current DrawerFeatures each time it
        /// opens. The overlay jumps into place with zero duration while the drawer slides. Neither
        /// animation is awaited, so the state and event change at once.
        /// </summary>
        public void ShowFeatureDrawer()
        {
            if (IsFeatureHidden)
            {
                if (Device.RuntimePlatform == Device.Android)
                    FeatureDrawer.Content = new FeatureDrawerPage { Items = DrawerFeatures, Master = this };

                FeatureDrawer.TranslateTo(0, 0, DrawerOpeningSpeed);
                FeatureDrawerOverlay.TranslateTo(0, 0, 0);

                var prevAlwaysVisible = IsFeatureAlwaysVisible;
                var prevHidden = IsFeatureHidden;
                _drawOpen = true;

                FeatureDrawerVisibilityChanged?.Invoke(this, new FeatureDrawerVisibilityChangedEventArgs(prevAlwaysVisible, prevHidden, IsFeatureAlwaysVisible, IsFeatureHidden));
            }
        }

        /// <summary>
        /// Mirrors ShowFeatureDrawer, sliding both views off by Width; NavigateToAsync calls it
        /// after every switch on narrow layouts.
        /// </summary>
        public void HideFeatureDrawer()
        {
            if (!IsFeatureHidden)
            {
                FeatureDrawer.TranslateTo(Width, 0, DrawerOpeningSpeed);
                FeatureDrawerOverlay.TranslateTo(Width, 0, 0);

                var prevAlwaysVisible = IsFeatureAlwaysVisible;
                var prevHidden = IsFeatureHidden;
                _drawOpen = false;

                FeatureDrawerVisibilityChanged?.Invoke(this, new FeatureDrawerVisibilityChangedEventArgs(prevAlwaysVisible, prevHidden, IsFeatureAlwaysVisible, IsFeatureHidden));
            }
        }

        /// <summary>
        /// The base result is ignored. On Android, back pops one page when the feature stack is
        /// deeper than its root and consumes the press. On UWP a deeper stack consumes the press
        /// without popping, so the device button only acts on top-level pages. Returning false
        /// leaves the press to the OS.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            base.OnBackButtonPressed();

            if (Device.RuntimePlatform == Device.Android)
            {
                if (ContentPageView.Content is NavigationPage)
                {
                    NavigationPage navPage = ContentPageView.Content as NavigationPage;
                    if (navPage.Navigation.NavigationStack.Count > 1)
                    {
                        // If we are in the middle of a navigation list, pop the list pages back one rather than popping
                        // until we are out of the app entirely.
                        navPage.PopAsync();
                        return true;
                    }
                }
            }

            if (Device.RuntimePlatform == Device.UWP)
            {
                if (ContentPageView.Content is NavigationPage)
                {
                    NavigationPage navPage = ContentPageView.Content as NavigationPage;
                    if (navPage.Navigation.NavigationStack.Count > 1)
                    {
                        // We want the device back button to only work in the UI in top level pages. Designed for windows
                        // This circumvents the return true for platform UWP/Windows and the device matching event OnBackbuttonPressed
                        return true;
                    }
                }
            }

            // Let the OS handle the back button
            return false;
        }

        /// <summary>
        /// Toggles rather than hides, so it has no effect on the always-visible tablet layout.
        /// </summary>
        void Overlay_Tapped(object sender, EventArgs e)
        {
            ToggleFeatureDrawer();
        }
    }
}
