/*
 * Shows a row of tab buttons, one per feature in Tabs, plus a "more" button that toggles the
 * MasterPage feature drawer. Tapping a feature tab asks Master to navigate to that feature. While
 * the page is on screen it listens to Master's drawer and content-page events. Drawer changes
 * rebuild the row, and page changes move the highlight. Master should be set before the page
 * appears, or no events are hooked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using briviNex.Core;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Models.General;
using briviNex.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TabBarPage : ContentPage
	{
		List<AppFeature> _tabs;
		IFeatureManager _featureManager;

		public MasterPage Master { get; set; }

		/// <summary>
		/// Assigned only when the toggle button is built. The drawer handler uses null-conditional
		/// calls, since it can still be null.
		/// </summary>
		TabButtonView _moreTab = null;

		public TabBarPage ()
		{
			InitializeComponent();

			_featureManager = AppContainer.Container.Resolve<IFeatureManager>();
		}

		public List<AppFeature> Tabs
		{
			get { return _tabs; }
			// Each assignment queues a full rebuild of the button row.
			set
			{
				_tabs = value;
				UpdateTabs();
			}
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Paired with the unsubscribes in OnDisappearing, so repeated appearances don't stack
			// duplicate handlers.
			if (Master != null)
			{
				Master.FeatureDrawerVisibilityChanged += this.TabBarPage_FeatureDrawerVisibilityChanged;
                Master.ContentPageChanged += this.TabBarPage_ContentPageChanged;
			}

			UpdateTabs();
		}

		protected override void OnDisappearing()
		{
            if (this.Master == null)
                return;

            this.Master.FeatureDrawerVisibilityChanged -= this.TabBarPage_FeatureDrawerVisibilityChanged;
            this.Master.ContentPageChanged -= this.TabBarPage_ContentPageChanged;
        }

        private void TabBarPage_ContentPageChanged(object sender, MasterPage.ContentPageChangeEventArgs e)
        {
            this.UpdateSelectedTab();
        }

        private void TabBarPage_FeatureDrawerVisibilityChanged(object sender, MasterPage.FeatureDrawerVisibilityChangedEventArgs e)
        {
            // Rebuilds only when AlwaysVisible or Hidden actually changed, since those decide
            // whether the toggle button is shown.
            if (e.AlwaysVisible != e.PreviousAlwaysVisible ||
                e.Hidden != e.PreviousHidden)
                this.UpdateTabs();

            // The toggle button is highlighted while the drawer is showing and plain while it is
            // hidden.
            if (Master != null && Master.IsFeatureHidden)
                _moreTab?.Unhighlight();
            else
                _moreTab?.Highlight();
        }

        void UpdateTabs()
		{
            // Queued on the main thread because it replaces the grid's child views.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                TabButtonsGrid.Children.Clear();

                int index = 0;

                // Iterates a copy, so later changes to the Tabs list can't disturb this loop.
                var features = new List<AppFeature>(Tabs);

                foreach (var feature in features)
                {
                    var tab = new TabButtonView();
                    tab.BackgroundColor = TabButtonsGrid.BackgroundColor;
                    tab.IconLabel.Text = feature.Icon;
                    tab.TextLabel.Text = feature.Title;
                    tab.AutomationId = "t-toolbar-" + feature.AutomationId;
                    tab.Padding = 3;

                    TapGestureRecognizer gesture = new TapGestureRecognizer();
                    gesture.Tapped += async (object s, EventArgs e) =>
                    {
                        if (Master != null)
                            await Master.NavigateToAsync(feature.Feature);
                    };
                    tab.GestureRecognizers.Add(gesture);

                    // Child order and column match each feature's position in Tabs, for example
                    // the third feature at column 2. UpdateSelectedTab relies on this to find a
                    // tab by Tabs.IndexOf.
                    TabButtonsGrid.Children.Add(tab, index, 0);
                    index++;
                }

                // The toggle goes in the column after the last feature, and only when the drawer
                // isn't always visible and the user isn't a guest.
                if (Master != null && !Master.IsFeatureAlwaysVisible &&
                    AppSettings.PersonType != UserType.Guest)
                {
                    var tab = new TabButtonView();
                    tab.BackgroundColor = TabButtonsGrid.BackgroundColor;
                    tab.IconLabel.Text = FeatureHelper.MoreFeatureToggle.Icon;
                    tab.TextLabel.Text = FeatureHelper.MoreFeatureToggle.Title;
                    tab.AutomationId = "t-toolbar-" + FeatureHelper.MoreFeatureToggle.AutomationId;
                    tab.Padding = 3;

                    TapGestureRecognizer gesture = new TapGestureRecognizer();
                    gesture.Tapped += (object s, EventArgs e) =>
                    {
                        Master?.ToggleFeatureDrawer();
                    };
                    tab.GestureRecognizers.Add(gesture);

                    TabButtonsGrid.Children.Add(tab, index, 0);

                    _moreTab = tab;
                }

                UpdateSelectedTab();
            });
		}

		void UpdateSelectedTab()
		{
			foreach (var el in TabButtonsGrid.Children)
			{
				if (el is TabButtonView) 
					((TabButtonView)el).Unhighlight();
			}

			try
			{
				if (Master != null)
				{
					// Compares each tab's Feature with Master's current one. With no match, every
					// tab stays unhighlighted.
					var feature = Tabs.FirstOrDefault(x => x.Feature == (Master?.GetCurrentFeature ?? null));

					if (feature != null)
						((TabButtonView)TabButtonsGrid.Children[Tabs.IndexOf(feature)]).Highlight();
				}
			}
			catch (Exception)
			{

			}
		}
	}
}
