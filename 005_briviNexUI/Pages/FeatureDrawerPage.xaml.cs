/*
 * Builds the app's side drawer: a three-column grid of feature tiles, a user banner and settings
 * links, all of which navigate through the master page's NavigateToAsync. Assigning Items or
 * receiving the "OnStart" application event rebuilds the tiles on the main thread. After each
 * rebuild, the tile for the master page's current feature is highlighted. The banner is refreshed
 * by profile loads, profile service messages and log-in/out messages, and each of these ends in
 * SetUserName. Master must be set before the page appears, or tile taps and page-change
 * highlighting do nothing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Autofac;
using briviNex.Core;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Helpers;
using briviNex.Core.Models.General;
using briviNex.UI.Views;

namespace briviNex.UI.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FeatureDrawerPage : ContentPage
	{
		private List<Core.Models.General.AppFeature> _items;
		private readonly IUserProfileManager _userProfileManager;
		private IFeatureManager _featureManager;

		#region Properties

		public UserProfile UserProfile { get; set; }
		public MasterPage Master { get; set; }

		#endregion

		public FeatureDrawerPage()
		{
			InitializeComponent();
			Content.SizeChanged += UpdateLayout;
			MessagingCenter.Subscribe<string>(this, "ApplicationEvent", ApplicationEvent);
			_userProfileManager = AppContainer.Container.Resolve<IUserProfileManager>();
			_featureManager = AppContainer.Container.Resolve<IFeatureManager>();
		}

		/// <summary>
		/// Chooses one of three banner states. With a loaded profile and outside test mode, it
		/// shows the profile image and name. With only a stored display name, it shows a
		/// placeholder photo. Otherwise it collapses the container to zero height, and a
		/// HeightRequest of -1 restores automatic sizing.
		/// </summary>
		private void SetUserName(Core.Models.Messages.LogInOutMessage message = null)
		{
			if(UserProfile != null && AppSettings.UserDisplayName != string.Empty && !AppSettings.InTestMode)
            {
				UserNameContainer.HeightRequest = -1;
				UserProfileImage.Source = UserProfile?.ProfileImageUrl + "?pk="+ AppSettings.UserPublicKey + "&prk="+ AppSettings.UserPrivateKey;
				UserName.Text = UserProfile.DisplayName;
			}
			else if(AppSettings.UserDisplayName != string.Empty)
            {
				UserNameContainer.HeightRequest = -1;
				UserProfileImage.Source = "nouserphoto.png";
				UserName.Text = AppSettings.UserDisplayName;
			}
            else
            {
				UserNameContainer.HeightRequest = 0;
			}
		}		

		public List<Core.Models.General.AppFeature> Items
		{
			get => _items;
			// Assigning a new list rebuilds the tile grid straight away.
			set { _items = value; UpdateItems(); }
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			MessagingCenter.Subscribe<ServiceResultMessage<UserProfile>>(this, "uk.ac.melvorix.services.userprofile", UpdateProfile);
			Content.SizeChanged += UpdateLayout;
			if (Master != null) Master.ContentPageChanged += FeatureDrawerPage_ContentPageChanged;
			UpdateItems();
			MessagingCenter.Subscribe<Core.Models.Messages.LogInOutMessage>(this, "LogInOut", SetUserName);
			if(AppSettings.PersonType != Core.Models.Enums.UserType.Guest) LoadUserData();
        }

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			Content.SizeChanged -= UpdateLayout;
			if (Master != null) Master.ContentPageChanged -= FeatureDrawerPage_ContentPageChanged;
			// Only the log-in/out subscription is removed here, so profile service messages keep
			// reaching UpdateProfile.
			MessagingCenter.Unsubscribe<Core.Models.Messages.LogInOutMessage>(this, "LogInOut");
		}

		private void ApplicationEvent(string appEvent)
		{
			if (appEvent == "OnStart")
			{
				UpdateItems();
			}
			else if (appEvent == "OnActivated")
			{
				var hardware = DependencyService.Get<Core.Interfaces.IPlatformHelper>();

				// Raises the status bar spacer to at least the device's top border inset; it never
				// shrinks it.
				StatusBar.Height = StatusBar.Height.Value < hardware.DeviceBorder.Top ? hardware.DeviceBorder.Top : StatusBar.Height;

			}
		}

		private void FeatureDrawerPage_ContentPageChanged(object sender, MasterPage.ContentPageChangeEventArgs e)
		{
			UpdateSelectedItem();
		}

		private void UpdateLayout(object sender, EventArgs e)
		{
			FeatureDrawContents.BackgroundColor = Color.Transparent;
		}

		public void UpdateItems()
		{
			// The grid is rebuilt on the main thread because this runs from the Items setter and
			// from messaging callbacks.
			Device.BeginInvokeOnMainThread(async () =>
			{
				FeatureItems.Children.Clear();

				int row = 0, col = 0;

				if (Items != null)
				{
					var features = Items.ToList();

					foreach (var feature in features)
					{
						var tab = new TabButtonView();
						tab.IconLabel.Text = feature.Icon;
						tab.TextLabel.Text = feature.Title;
						tab.AutomationId = "t-appdrawer-" + feature.AutomationId;
						tab.BackgroundColor = Color.FromHex("#18334E");
						tab.IconLabel.FontSize = 32;
						tab.Padding = 8;
						var tapGestureRecognizer = new TapGestureRecognizer();
						// Each handler captures its own feature, so a tap opens that tile's
						// feature; taps are ignored while Master is null.
						tapGestureRecognizer.Tapped += async (s, e) => { if (Master != null) await Master.NavigateToAsync(feature.Feature); };
						tab.GestureRecognizers.Add(tapGestureRecognizer);
						FeatureItems.Children.Add(tab, col, row);
						// Wraps to a new row after the third column.
						if(++col > 2){ col = 0;row++; }						
					}
				}
				// Turns the last row index into a row count. Five items end at col 2, row 1,
				// giving two rows of 90. Six items end at col 0, row 2, dropping back to two rows.
				// No items give row -1, so no rows are added.
				if (col == 0) row--;
				FeatureItems.RowDefinitions.Clear();
				for (int i = 0; i <= row; i++)
				{
					FeatureItems.RowDefinitions.Add(new RowDefinition() { Height = 90 });
				}
				UpdateSelectedItem();
			});
		}
		public void UpdateSelectedItem()
		{
			try
			{
				foreach (var child in FeatureItems.Children)
				{
					if (child is TabButtonView view)
					{
						view.Unhighlight();
					}
				}
				if(Master != null)
                {
					// The highlight relies on grid children being added in the same order as
					// Items, so an item's list index is its tile's index. ElementAtOrDefault
					// yields null when out of range.
					var currentItem = Items?.FirstOrDefault(x => x.Feature == Master?.GetCurrentFeature);
					if (currentItem != null)
					{
						(FeatureItems.Children.ElementAtOrDefault(Items.IndexOf(currentItem)) as TabButtonView)?.Highlight();
					}
				}	
				// Every selection update also reloads user data for non-guest users.
				if (AppSettings.PersonType != Core.Models.Enums.UserType.Guest) LoadUserData();
			}
			catch (ArgumentOutOfRangeException e)
			{
				// Only out-of-range errors are logged and swallowed; other exceptions propagate.
				AnalyticsHelper.LogHandledException(e);
			}
		}

		private async void ProfileBanner_Tapped(object sender, EventArgs e)
		{
			await Master.NavigateToAsync(Core.Models.Enums.FeatureType.Profile);
		}

		private async void SettingsLink_Tapped(object sender, EventArgs e)
		{
			await Master.NavigateToAsync(Core.Models.Enums.FeatureType.Settings);
		}

		private async void Settings_Tapped(object sender, EventArgs e)
		{
			await Master.NavigateToAsync(Core.Models.Enums.FeatureType.Settings);
		}

		public async void LoadUserData()
        {
			UserProfile = await _userProfileManager.GetData(AppSettings.UserLoginId);
			SetUserName();
		}

		private void UpdateProfile(ServiceResultMessage<UserProfile> obj)
        {
            // Errored results are ignored, leaving the previous banner in place.
            if (!obj.HasError)
            {
				UserProfile = obj.Data;
				SetUserName();
			}		
        }
	}
}
