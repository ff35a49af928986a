/*
 * Drives the user profile page, which shows the profile image and a segmented view that switches
 * between the user's links and their print history. The constructor resolves the managers and
 * commands. OnAppearing subscribes to service result messages and starts all three loads, and
 * OnDisappearing removes those subscriptions. Each area is filled twice: first from the manager's
 * GetData when the page appears, and then from any later service message, which the Update
 * handlers take. Each load or update copies the manager's IsRefreshing flag into a loading
 * property, and the Visible properties are derived from that flag and the data to pick between the
 * content, an empty state or neither.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class UserProfileViewModel : BaseViewModel
    {
        private readonly IPrintManager _printManager;
        private readonly IUserProfileManager _userProfileManager;
        private readonly ILinksManager _linksManager;

        #region CTOR
        /// <summary>
        /// Starts with the links segment shown, which matches SegmentedIndex 0 being "Links" in the
        /// segment options.
        /// </summary>
        public UserProfileViewModel()
        {
            _printManager = AppContainer.Container.Resolve<IPrintManager>();
            _userProfileManager = AppContainer.Container.Resolve<IUserProfileManager>();
            _linksManager = AppContainer.Container.Resolve<ILinksManager>();

            ProfileSegmentClicked = new Command(ToggleSegments);
            LinksSegmentVisible = true;
            PrintSegmentVisible = false;

            LogOutCommand = new Command(async () => await LogOutAsync());
        }
        #endregion

        #region PROPERTIES
        private UserProfile _userProfile;
        public UserProfile UserProfile
        {
            get => _userProfile;
            set
            {
                // The UserProfileImage notification is raised before UserProfile's own, because
                // that URL is derived from the profile.
                if (Equals(_userProfile, value))
                    return;

                _userProfile = value;
                RaisePropertyChanged(() => UserProfileImage);
                RaisePropertyChanged(() => UserProfile);
            }
        }

        private PrintData _printData;
        public PrintData PrintData
        {
            get => _printData;
            set
            {
                // PrintVisible and EmptyPrintVisible depend on the history, so they are
                // re-announced whenever the data changes.
                if (Equals(_printData, value))
                    return;

                _printData = value;
                RaisePropertyChanged(() => PrintVisible);
                RaisePropertyChanged(() => EmptyPrintVisible);
                RaisePropertyChanged(() => PrintData);
            }
        }

        private ObservableCollection<Link> _links;
        public ObservableCollection<Link> Links
        {
            get => _links;
            set
            {
                if (Equals(_links, value))
                    return;

                _links = value;
                RaisePropertyChanged(() => LinksVisible);
                RaisePropertyChanged(() => EmptyLinksVisible);
                RaisePropertyChanged(() => Links);
            }
        }

        private Command _logOutCommand;
        public Command LogOutCommand
        {
            get => _logOutCommand;
            private set
            {
                if (Equals(_logOutCommand, value))
                    return;

                _logOutCommand = value;
                RaisePropertyChanged(() => LogOutCommand);
            }
        }

        private Command _profileSegmentClicked;
        public Command ProfileSegmentClicked
        {
            get => _profileSegmentClicked;
            private set
            {
                if (Equals(_profileSegmentClicked, value))
                    return;

                _profileSegmentClicked = value;
                RaisePropertyChanged(() => ProfileSegmentClicked);
            }
        }

        private bool _linksSeegmentVisible;
        public bool LinksSegmentVisible
        {
            get => _linksSeegmentVisible;
            set
            {
                if (_linksSeegmentVisible == value)
                    return;

                _linksSeegmentVisible = value;
                RaisePropertyChanged(() => LinksSegmentVisible);
            }
        }

        private bool _printSegmentVisible;
        public bool PrintSegmentVisible
        {
            get => _printSegmentVisible;
            set
            {
                if (_printSegmentVisible == value)
                    return;

                _printSegmentVisible = value;
                RaisePropertyChanged(() => PrintSegmentVisible);
            }
        }

        /// <summary>
        /// Builds the image URL by appending the user keys from AppSettings as query parameters.
        /// With no profile, the null-conditional yields null, which concatenates as empty, so the
        /// result starts with "?pk=".
        /// </summary>
        public string UserProfileImage => UserProfile?.ProfileImageUrl + "?pk=" + AppSettings.UserPublicKey + "&prk=" + AppSettings.UserPrivateKey;

        private bool _isLoadingPrint;
        public bool IsLoadingPrint
        {
            get => _isLoadingPrint;
            set
            {
                if (_isLoadingPrint == value)
                    return;

                _isLoadingPrint = value;
                // Both visibility flags read this value, so they must be re-announced whenever it
                // flips.
                RaisePropertyChanged(() => PrintVisible);
                RaisePropertyChanged(() => EmptyPrintVisible);
                RaisePropertyChanged(() => IsLoadingPrint);
            }
        }

        private bool _isLoadingLinks;
        public bool IsLoadingLinks
        {
            get => _isLoadingLinks;
            set
            {
                if (_isLoadingLinks == value)
                    return;

                _isLoadingLinks = value;
                RaisePropertyChanged(() => LinksVisible);
                RaisePropertyChanged(() => EmptyLinksVisible);
                RaisePropertyChanged(() => IsLoadingLinks);
            }
        }

        /// <summary>
        /// For example, two links that are not loading give LinksVisible true and EmptyLinksVisible
        /// false. An empty or null list gives false and true. While loading, both are false, so the
        /// view shows neither.
        /// </summary>
        public bool LinksVisible => Links != null && Links.Any() && !IsLoadingLinks;
        public bool EmptyLinksVisible => !LinksVisible && !IsLoadingLinks;

        /// <summary>
        /// A null PrintData or a null History counts as empty rather than throwing.
        /// </summary>
        public bool PrintVisible => PrintData?.History != null && PrintData.History.Any() && !IsLoadingPrint;
        public bool EmptyPrintVisible => !PrintVisible && !IsLoadingPrint;

        private int _segmentedIndex;
        public int SegmentedIndex
        {
            get => _segmentedIndex;
            set
            {
                if (_segmentedIndex == value)
                    return;

                _segmentedIndex = value;
                RaisePropertyChanged(() => SegmentedIndex);
            }
        }

        private readonly List<string> _segmentOptions = new List<string> { "Links", "Print History" };

        private List<string> _segmentSource;
        public List<string> SegmentSource
        {
            get => _segmentSource;
            set
            {
                if (Equals(_segmentSource, value))
                    return;

                _segmentSource = value;
                RaisePropertyChanged(() => SegmentSource);
            }
        }

        #endregion

        #region METHODS
        public override void OnAppearing()
        {
            base.OnAppearing();
            
            // The ServiceResultMessage is passed as the sender of each message, so the handlers
            // receive it directly.
            MessagingCenter.Subscribe<ServiceResultMessage<UserProfile>>(this, "uk.ac.melvorix.services.userprofile", UpdateProfile);
            MessagingCenter.Subscribe<ServiceResultMessage<PrintData>>(this, "uk.ac.melvorix.services.print", UpdatePrint);
            MessagingCenter.Subscribe<ServiceResultMessage<List<Link>>>(this, "uk.ac.melvorix.services.link", UpdateLinks);

            // Hands the view a fresh copy, so the view never holds the option list itself. The new
            // instance also raises SegmentSource on every appearance.
            SegmentSource = new List<string>(_segmentOptions);

            // These async void calls are not awaited, so the three loads run at the same time and
            // OnAppearing returns at once.
            LoadUserProfileAsync();
            LoadPrintDataAsync();
            LoadLinksDataAsync();

            AnalyticsHelper.LogPageNavigation("Profile Page");
        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();

            // Pairs with the subscriptions in OnAppearing, so service updates stop reaching this
            // view model while the page is hidden.
            MessagingCenter.Unsubscribe<ServiceResultMessage<UserProfile>>(this, "uk.ac.melvorix.services.userprofile");
            MessagingCenter.Unsubscribe<ServiceResultMessage<PrintData>>(this, "uk.ac.melvorix.services.print");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<Link>>>(this, "uk.ac.melvorix.services.link");
        }

        /// <summary>
        /// Runs as ProfileSegmentClicked and maps the selected segment title to the two visibility
        /// flags. For example, SegmentedIndex 1 selects "Print History", which falls to the default
        /// branch and shows the print segment. Any title other than "Links" is treated as the print
        /// segment. An index at or past Count changes nothing.
        /// </summary>
        public void ToggleSegments()
        {
            if (SegmentSource != null && SegmentedIndex < SegmentSource.Count)
            {
                switch (SegmentSource[SegmentedIndex])
                {
                    case "Links":
                        LinksSegmentVisible = true;
                        PrintSegmentVisible = false;
                        break;
                    default:
                        LinksSegmentVisible = false;
                        PrintSegmentVisible = true;
                        break;
                }
            }
        }

        private async Task LogOutAsync()
        {
            // ILoginManager is resolved here on each call rather than in the constructor.
            var loginManager = AppContainer.Container.Resolve<ILoginManager>();

            await loginManager.Logout();
        }

        private async void LoadUserProfileAsync()
        {
            UserProfile = await _userProfileManager.GetData(AppSettings.UserLoginId);
            // IsLoading belongs to the base view model. It mirrors whether the manager is still
            // refreshing after handing back its data, and a refresh result later arrives through
            // UpdateProfile.
            IsLoading = _userProfileManager.IsRefreshing;
        }

        public async void LoadPrintDataAsync()
        {
            PrintData = await _printManager.GetData();
            IsLoadingPrint = _printManager.IsRefreshing;
        }

        public async void LoadLinksDataAsync()
        {
            // Wraps the result in a new collection, so the Links setter always sees a different
            // instance and raises its notifications.
            Links = new ObservableCollection<Link>(await _linksManager.GetData());
            IsLoadingLinks = _linksManager.IsRefreshing;
        }

        private void UpdateProfile(ServiceResultMessage<UserProfile> obj)
        {
            // On an error, the previous profile is kept, but the loading flag is still refreshed
            // so an indicator can clear.
            if (!obj.HasError)
            {
                UserProfile = obj.Data;
            }

            IsLoading = _userProfileManager.IsRefreshing;
        }

        private void UpdatePrint(ServiceResultMessage<PrintData> obj)
        {
            if (!obj.HasError)
            {
                PrintData = obj.Data;
            }

            IsLoadingPrint = _printManager.IsRefreshing;
        }

        private void UpdateLinks(ServiceResultMessage<List<Link>> obj)
        {
            if (!obj.HasError)
            {
                // The data is copied into a new collection, so the view gets a full replacement
                // rather than per-item change events.
                Links = new ObservableCollection<Link>(obj.Data);
            }

            IsLoadingLinks = _linksManager.IsRefreshing;
        }

        #endregion
    }
}
