/*
 * Shows the day's feed as a tappable list and sends each tapped item to a page chosen by its item
 * type, with the view model loading the data on refresh. Each time the page appears, it sets
 * itself as the view model's toast host and, once feature flags are available, may push a
 * competition page and release notes one time each. If no flags are loaded yet, it waits for a
 * messaging-center notice and then does the same. LoadingToastIn and LoadingToastOut, from
 * ILoadToastPage, animate the view model's toast offset, and OnDisappearing clears the host and
 * drops the subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.SAM;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Models.General;
using briviNex.Core.Models.ViewModels;
using briviNex.Core.Helpers.Extensions;
using briviNex.UI.Pages.Competition;
using briviNex.UI.Pages.Library;
using briviNex.UI.Pages.Noticeboard;
using briviNex.UI.Pages.SAM;
using briviNex.UI.Pages.TimeTable;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.YourDay
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class YourDayPage : BaseViewPage<YourDayViewModel>, ILoadToastPage
	{
        public IDPAManager DPAManager { get; private set; }

		/// <summary>
		/// Offset the toast slides to: -40 on UWP phones, -58 everywhere else.
		/// </summary>
		public int ToastInFinalPos = Device.RuntimePlatform == Device.UWP && Device.Idiom == TargetIdiom.Phone ? -40 : -58;
        private readonly IFeatureManager _featureManager;
        
        public YourDayPage ()
        {
            InitializeComponent();

            // Both services are resolved inside a short-lived scope, and their references are kept
            // after the scope is disposed.
            using (var scope = AppContainer.Container.BeginLifetimeScope())
            {
                DPAManager = scope.Resolve<IDPAManager>();
                _featureManager = scope.Resolve<IFeatureManager>();
            }

            // Clearing the selection right away keeps no row highlighted, and taps are handled in
            // ItemTapped instead.
            MainList.ItemSelected += (sender, e) =>
            {
                ((ListView)sender).SelectedItem = null;
            };

			MainList.ItemTapped += async (sender, e) =>
			{
			    // Only the calendar date is kept, so an Upcoming item opens the timetable on that
			    // day whatever its time.
			    var eventDate = ((YourDayItem) e.Item).Date.Date;

				switch (((YourDayItem)e.Item).Type)
				{
					case YourDayItemType.Notice:
						var notice = ((YourDayItem)e.Item).NoticeSource;
						await Navigation.PushAsync(new NoticeDetailPage(notice));
						break;
					case YourDayItemType.Competition:
					    await Navigation.PushAsync(new CompetitionPage());
					    break;
					case YourDayItemType.AppUpdate:
						await Navigation.PushAsync(new ReleaseNotesPage());
						break;
					case YourDayItemType.Library:
						await Navigation.PushAsync(new LibraryPage());
						break;
					case YourDayItemType.Today:
					    
                        string moduleOccurrenceKey = ((YourDayItem) e.Item).Key;
					    // Outlook entries open no page at all.
					    if (((YourDayItem)e.Item).IsOutlook)
                            break;
					    if (moduleOccurrenceKey.IsNotNullOrWhiteSpace())
					    {
					        // A student gets the session page only when DPA access and policy
					        // acceptance both hold and a session is found for the key, and gets
					        // the timetable otherwise. Staff always get the timetable, and any
					        // other person type with a key stays on this page.
					        if (AppSettings.PersonType == UserType.Student)
					        {
					            SAMSession session = null;
					            if (DPAManager.HasAccess && DPAManager.AcceptedPolicy)
                                    session = await ViewModel.GetSAMSession(moduleOccurrenceKey);

					            if (session != null)
					            {
					                await Navigation.PushAsync(new SessionPage(session));
					            }
					            else
					            {
					                await Navigation.PushAsync(new TimeTablePage());
					            }
					        }
					        if (AppSettings.PersonType == UserType.Staff)
					        {
					            await Navigation.PushAsync(new TimeTablePage());
					        }
					    }
					    else
					    {
					        // A Today item with a blank key goes straight to the timetable.
					        await Navigation.PushAsync(new TimeTablePage());
					    }
						break;
					case YourDayItemType.Upcoming:
					    if (((YourDayItem)e.Item).IsOutlook)
					        break;
						await Navigation.PushAsync(new TimeTablePage(eventDate));
						break;
				}
			};
			
			// Pull-to-refresh uses the same view model load as the floating refresh button.
			ViewModel.RefreshCommand = new Command( async () =>
			{
				await ViewModel.LoadYourDayAsync();
			});
        }

	    protected override async void OnAppearing()
	    {
	        ViewModel.ToastPage = this;
	        base.OnAppearing();
	        var features = await _featureManager.GetData(false);
	        // With flags already present the popups are checked now, and otherwise only when the
	        // features message arrives.
	        if (features.Any())
	        {
	            ShowStartupFeatures();
	        }
	        else
	        {
	            MessagingCenter.Subscribe<ServiceResultMessage<List<FeatureFlag>>>(this, "uk.ac.melvorix.services.features", sender =>
	            {
	                ShowStartupFeatures();
	            });
	        }
	    }

	    protected override void OnDisappearing()
	    {
	        base.OnDisappearing();
	        ViewModel.ToastPage = null;
            // Unsubscribing here stops a hidden page from pushing popups when a later features
            // message arrives.
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<FeatureFlag>>>(this, "uk.ac.melvorix.services.features");
        }

	    private async void ShowStartupFeatures()
	    {
	        bool shouldShowCompetition2020 = await _featureManager.ShouldShowFeature("WELCOME_WEEK_COMPETITION_2020");

	        if (shouldShowCompetition2020 && !AppSettings.ShownCompetitionPopup2020)
	        {
	            Device.BeginInvokeOnMainThread(async () =>
	            {
	                await Navigation.PushAsync(new CompetitionPage(), true);
	            });
	            // The flag is set as soon as the push is queued, so the competition page is shown
	            // at most once.
	            AppSettings.ShownCompetitionPopup2020 = true;
	        }

            if (!AppSettings.UpdateNoticeReadForCurrentVersion)
	        {
	            // The notice is marked read before the push, so release notes open only once for
	            // the current version.
	            AppSettings.UpdateNoticeReadForCurrentVersion = true;
	            Device.BeginInvokeOnMainThread(async () =>
	            {
	                await Navigation.PushAsync(new ReleaseNotesPage());
	            });
            }
        }

	    private async void Refresh_FabTapped(object sender, EventArgs e)
	    {
            await ViewModel.LoadYourDayAsync();
        }

        public void LoadingToastIn()
		{
		    Device.BeginInvokeOnMainThread(async () =>
			{
				// Animates the offset from 0 to ToastInFinalPos over 200 ms, writing each frame
				// into the view model's ToastMessageTranslationY.
				var animation = new Animation(i => ViewModel.ToastMessageTranslationY = i, 0, ToastInFinalPos);
				animation.Commit(this, "ToastIn", rate: 14, length: 200, easing: null, finished: (v, c) => { });
			});			
		}
		public void LoadingToastOut()
		{
			Device.BeginInvokeOnMainThread(async () =>
			{
				// The toast stays for 4 seconds and then slides from its current offset back to 0,
				// so there is no jump if the slide-in had not finished.
				await Task.Delay(4000);
				var animation = new Animation(o => ViewModel.ToastMessageTranslationY = o, ViewModel.ToastMessageTranslationY, 0);
				animation.Commit(this, "ToastOut", rate: 14, length: 200, easing: null, finished: (v1, c1) => { });
			});			
		}

        private async void UpgradeNag_Tapped(object sender, EventArgs e)
	    {
	        IAppLinker appLinker = DependencyService.Get<IAppLinker>();
	        // The Windows store link is the default, and it is replaced on Android and iOS before
	        // IAppLinker opens it.
	        string link = "ms-windows-store://pdp/?ProductId=YOUR_STORE_PRODUCT_ID";
	        if (Device.RuntimePlatform == Device.Android)
	        {
	            link = "https://play.google.com/store/apps/details?id=YOUR_ANDROID_PACKAGE_ID";
	        }
	        else if (Device.RuntimePlatform == Device.iOS)
	        {
	            link ="itms-apps://itunes.apple.com/app/idYOUR_APPLE_APP_ID";
            }
            await appLinker.OpenAppStore(link);
        }
    }
}
