using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using Autofac;
using Xamarin.Forms;

using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Models.General;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Models.Entities.YourDay;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Models.ViewModels
{
    /// <summary>
    /// View Model for your day view
    /// </summary>
    public class YourDayViewModel : BaseViewModel
    {
        #region Fields

        // Managers for data
        private readonly IYourDayManager _yourDayManager;
        private readonly ISAMSessionManager _samSessionManager;
        private readonly IMoodleManager _moodleManager;
        private readonly IFeatureManager _featureManager;
        private readonly IAppVersionsManager _appVersionsManager;

        #endregion

        #region Properties

        private ObservableCollection<YourDayGroup> _groupedYourDayFeed;
        /// <summary>
        /// Gets or sets the grouped your day feed
        /// </summary>
        public ObservableCollection<YourDayGroup> GroupedYourDayFeed
        {
            get => _groupedYourDayFeed;
            set
            {
                if (Equals(_groupedYourDayFeed, value))
                    return;
                _groupedYourDayFeed = value;
                OnPropertyChanged();
            }
        }

        private YourDay _yourDay;
        /// <summary>
        /// Gets or sets your day view model
        /// </summary>
        public YourDay YourDay
        {
            get => _yourDay;
            set
            {
                if (Equals(_yourDay, value))
                    return;
                _yourDay = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets whether device is UWP
        /// </summary>
        public bool IsUWP => Device.RuntimePlatform == Device.UWP;

        /// <summary>
        /// Gets whether device is UWP and is loading
        /// </summary>
        public bool IsLoadingUWP => IsLoading && IsUWP;

        private bool _isRefreshing;
        /// <summary>
        /// Gets or sets if the view is currently refreshing
        /// </summary>
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                if (_isRefreshing == value)
                    return;
                _isRefreshing = value;
                OnPropertyChanged();
            }
        }
        
        private bool _shouldShowUpgradeNag;
        /// <summary>
        /// Gets or set whether the app version nag should be shown
        /// </summary>
        public bool ShouldShowUpgradeNag
        {
            get => _shouldShowUpgradeNag;
            set
            {
                if (_shouldShowUpgradeNag == value)
                    return;
                _shouldShowUpgradeNag = value;
                OnPropertyChanged();
            }
        }

        private double _toastMessageTranslationY;
        /// <summary>
        /// How far the toast message is translated onscreen: 0 is off screen
        /// </summary>
        public double ToastMessageTranslationY
        {
            get => _toastMessageTranslationY;
            set
            {
                if (_toastMessageTranslationY == value)
                    return;
                _toastMessageTranslationY = value;
                OnPropertyChanged();
            }
        }

        private string _toastMessage;
        /// <summary>
        /// The text message to show in the loading toast
        /// </summary>
        public string ToastMessage
        {
            get => _toastMessage;
            set
            {
                if (string.Equals(_toastMessage, value, StringComparison.Ordinal))
                    return;
                _toastMessage = value;
                OnPropertyChanged();
            }
        }

        private ICommand _refreshCommand;
        /// <summary>
        /// Gets or sets a command to refresh the your day
        /// </summary>
        public ICommand RefreshCommand
        {
            get => _refreshCommand;
            set
            {
                if (Equals(_refreshCommand, value))
                    return;
                _refreshCommand = value;
                OnPropertyChanged();
            }
        }

        private ILoadToastPage _toastPage;
        /// <summary>
        /// Gets or sets the toast page
        /// </summary>
        public ILoadToastPage ToastPage
        {
            get => _toastPage;
            set
            {
                if (Equals(_toastPage, value))
                    return;
                _toastPage = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// YourDay starts with empty lists, so the ordering and copy steps never meet null before
        /// the first load.
        /// </summary>
        public YourDayViewModel()
        {
            // Dependancy Service
            _yourDayManager = AppContainer.Container.Resolve<IYourDayManager>();
            _samSessionManager = AppContainer.Container.Resolve<ISAMSessionManager>();
            _moodleManager = AppContainer.Container.Resolve<IMoodleManager>();
            _featureManager = AppContainer.Container.Resolve<IFeatureManager>();
            _appVersionsManager = AppContainer.Container.Resolve<IAppVersionsManager>();

            // Initialise properties
            YourDay = new YourDay
            {
                TodayItems = new List<TodayHomeFeedItem>(),
                UpcomingItems = new List<UpcomingHomeFeedItem>(),
                UrgentNotices = new List<Notice>()
            };
        }

        #endregion

        /// <summary>
        /// Performs actions when your day is visible to the user.
        /// </summary>
        public override void OnAppearing()
        {
            base.OnAppearing();

            // Set up subscribers for data updates
            Xamarin.Forms.MessagingCenter.Subscribe<ServiceResultMessage<YourDay>>(
                this, "uk.ac.melvorix.services.yourday", UpdateYourDay);
            // obj.Data is passed even when the message carries an error.
            Xamarin.Forms.MessagingCenter.Subscribe<ServiceResultMessage<AppVersions>>(
                this, "uk.ac.melvorix.services.appversions", obj => UpdateUpgradeNag(obj.Data));

            // Load your day data
            LoadYourDayAsync();
            AnalyticsHelper.LogPageNavigation("YourDay Page");
        }

        /// <summary>
        /// Perfoms actions when your day is not visible to the user.
        /// </summary>
        public override void OnDisappearing()
        {
            base.OnDisappearing();

            // Unsubscribe for day update
            Xamarin.Forms.MessagingCenter.Unsubscribe<ServiceResultMessage<YourDay>>(
                this, "uk.ac.melvorix.services.yourday");
            Xamarin.Forms.MessagingCenter.Unsubscribe<ServiceResultMessage<AppVersions>>(
                this, "uk.ac.melvorix.services.appversions");
        }

        /// <summary>
        /// Loads the your day data
        /// </summary>
        public async Task LoadYourDayAsync()
        {
            // The manager must return a non-null YourDay, because its lists are read directly.
            YourDay _yourDay = await _yourDayManager.GetData();

            // Set day items
            YourDay.TodayItems = _yourDay.TodayItems;
            // The lists are copied into the existing YourDay instance, so the YourDay property
            // does not notify. The UI changes through GroupedYourDayFeed instead.
            YourDay.UpcomingItems = _yourDay.UpcomingItems;
            YourDay.UrgentNotices = _yourDay.UrgentNotices;

            // Check for update and show loading toast if so
            IsLoading = _yourDayManager.IsRefreshing;
            // A true IsLoading means the manager is still refreshing. UpdateYourDay later hides
            // the toast and sets the final message.
            ToastMessage = IsLoading ? "REFRESHING..." : "UPDATED";
            if (IsLoading)
            {
                // Show Toast
                ToastPage?.LoadingToastIn();
            }
            else
            {
                // Hide Toast
                ToastPage?.LoadingToastOut();
            }
            // IsRefreshing mirrors IsLoading here, and UpdateYourDay always resets it to false.
            IsRefreshing = IsLoading;

            // Get upgrade nag information
            UpdateUpgradeNag(await _appVersionsManager.GetData());

            // Build data into groups
            BuildYourDayGroup();
        }

        /// <summary>
        /// Compares the current build and any minimum and recommended versions to determine if a warning or nag should be shown.
        /// </summary>
        public void UpdateUpgradeNag(AppVersions appVersions)
        {
            // Check if the current app version is less than the version supplied in the versions
            this.ShouldShowUpgradeNag = UpdateNagHelper.ShouldUpdate(appVersions, null);
        }

        /// <summary>
        /// Updates the your day data
        /// </summary>
        private void UpdateYourDay(ServiceResultMessage<YourDay> obj)
        {
            // Set day items
            if (!obj.HasError)
            {
                // On error the previous items and groups stay as they are, and only the toast
                // changes.
                YourDay.TodayItems = obj.Data.TodayItems;
                YourDay.UpcomingItems = obj.Data.UpcomingItems;
                YourDay.UrgentNotices = obj.Data.UrgentNotices;

                // Build data into groups
                BuildYourDayGroup();

                // Update toast message and loading state
                ToastMessage = "UPDATED";
            }
            else
            {
                // Update toast message and loading state
                ToastMessage = "ERROR";
            }
            // The toast is hidden and IsRefreshing is cleared whether the update succeeded or not.
            IsLoading = _yourDayManager.IsRefreshing;
            ToastPage?.LoadingToastOut();
            IsRefreshing = false;
        }

        // Builds the API data into a series of groups
        private async void BuildYourDayGroup()
        {
            // Order items
            YourDay.TodayItems = YourDay.TodayItems.OrderBy(x => x.Order).ToList();
            YourDay.UpcomingItems = YourDay.UpcomingItems.OrderBy(x => x.Order).ToList();
            // Notices with Piority "0" are dropped. The rest are ordered newest LiveDateTime
            // first.
            YourDay.UrgentNotices = YourDay.UrgentNotices.Where(x => x.Piority != "0").OrderByDescending(x => x.LiveDateTime).ToList();

            // Alerts
            YourDayGroup noticesGroup = new YourDayGroup(YourDayGroupType.Alerts);
            // This method is async void and awaits the feature check, so the groups are published
            // later than the caller returns.
            if (YourDay?.UrgentNotices != null && YourDay.UrgentNotices.Any())
            {
                foreach (Notice notice in YourDay.UrgentNotices)
                {
                    // Piority must be integer text, because int.Parse throws on anything else.
                    noticesGroup.Add(new YourDayItem
                    {
                        Title = notice.Title,
                        Body = notice.Body,
                        Type = YourDayItemType.Notice,
                        Piority = int.Parse(notice.Piority),
                        NoticeSource = notice
                    });
                }
                noticesGroup.OrderByDescending(item => item.Piority);
            }

            // && short-circuits, so the feature flag is only awaited when the setting is on.
            if (AppSettings.ShouldShowCompetition && await _featureManager.ShouldShowFeature("WELCOME_WEEK_COMPETITION_2020"))
            {
                noticesGroup.Add(new YourDayItem
                {
                    Title = "Welcome week competition",
                    Body = "You still have time to enter!",
                    Type = YourDayItemType.Competition,
                    AllDay = true,
                    Date = DateTime.Now,
                    Key = $"test"
                });
            }

            // Today's items
            YourDayGroup todayGroup = new YourDayGroup(YourDayGroupType.Today);
            if (YourDay?.TodayItems != null && YourDay.TodayItems.Any())
            {
                foreach (TodayHomeFeedItem item in YourDay.TodayItems)
                {
                    // Type "lib" maps to Library and everything else to Today. Only "outlook" sets
                    // IsOutlook. DateTime.Parse uses the current culture and throws if Start
                    // cannot be parsed.
                    todayGroup.Add(new YourDayItem
                    {
                        Title = item.Title,
                        SubTitle = item.SubTitle,
                        Type = item.Type != "lib" ? YourDayItemType.Today : YourDayItemType.Library,
                        IsOutlook = item.Type == "outlook",
                        AllDay = item.AllDay,
                        Date = DateTime.Parse(item.Start),
                        Key = item.Key
                    });
                }
            }
            else
            {
                // This placeholder means the today group is never empty. The same holds for the
                // upcoming group, so the Any checks below can only drop the alerts group.
                todayGroup.Add(new YourDayItem
                {
                    Title = "No items today",
                    Type = YourDayItemType.Empty
                });
            }

            // Upcomming items
            YourDayGroup upcomingGroup = new YourDayGroup(YourDayGroupType.Upcoming);
            if (YourDay?.UpcomingItems != null && YourDay.UpcomingItems.Any())
            {
                foreach (UpcomingHomeFeedItem item in YourDay.UpcomingItems)
                {
                    // Upcoming items carry no Key, unlike today's items.
                    upcomingGroup.Add(new YourDayItem
                    {
                        Title = item.Title,
                        SubTitle = item.SubTitle,
                        Type = item.Type != "lib" ? YourDayItemType.Upcoming : YourDayItemType.Library,
                        IsOutlook = item.Type == "outlook",
                        AllDay = item.AllDay,
                        Date = DateTime.Parse(item.Start)
                    });
                }
            }
            else
            {
                upcomingGroup.Add(new YourDayItem
                {
                    Title = "No upcoming items",
                    Type = YourDayItemType.Empty
                });
            }

            // Ensure we set the grouped feed on the UI thread
            Device.BeginInvokeOnMainThread(() =>
            {
                // Add the groups to the collection
                GroupedYourDayFeed = GroupedYourDayFeed == null ? new ObservableCollection<YourDayGroup>() : GroupedYourDayFeed;
                // The same collection instance is reused and cleared after the first build, so the
                // binding stays on one object. Only the first build raises a property change.
                GroupedYourDayFeed.Clear();
                // Groups are added in a fixed order: alerts, then today, then upcoming.
                if (noticesGroup.Any())
                {
                    GroupedYourDayFeed.Add(noticesGroup);
                }
                if (todayGroup.Any())
                {
                    GroupedYourDayFeed.Add(todayGroup);
                }
                if (upcomingGroup.Any())
                {
                    GroupedYourDayFeed.Add(upcomingGroup);
                }
            });
        }

        /// <summary>
        /// Gets session information based on a key.
        /// </summary>
        /// <param name="key">Either a session reference, or a module reference.</param>
        public async Task<SAMSession> GetSAMSession(string key)
        {
            IEnumerable<SAMSession> sessionList = await _samSessionManager.GetData(true);
            // Returns the first session whose title contains the key, using a case-sensitive
            // ordinal match, or null if none matches. Every Session must be non-null.
            return sessionList.FirstOrDefault(x => x.Session.Title.Contains(key));
        }

        /// <summary>
        /// Gets moodle course information based on a key.
        /// </summary>
        /// <param name="key">A module reference.</param>
        public async Task<MoodleCourse> GetMoodleCourse(string key)
        {
            IEnumerable<MoodleCourse> courseList = await _moodleManager.GetCourses(false);
            // Returns the first course whose ShortName contains the key, using a case-sensitive
            // match, or null if none matches.
            return courseList.FirstOrDefault(x => x.ShortName.Contains(key));
        }
    }
}
