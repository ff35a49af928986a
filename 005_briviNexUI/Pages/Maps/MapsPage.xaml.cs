/*
 * Shows a map whose pins and viewport follow the view model. On appearing, the page subscribes to
 * the view model's pin-update event, centres on a fixed point and shows the user's location only
 * when permission allows. On disappearing, it unsubscribes and hides the location, so the two
 * handlers must stay paired. Pin updates run on the main thread and replace every pin.
 */
using briviNex.Core.Helpers;
using briviNex.Core.Models.ViewModels;
using Plugin.Permissions.Abstractions;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Maps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapsPage : BaseViewPage<MapsViewModel>
    {
        public MapsPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // The handler is added on every appearance. OnDisappearing removes it, so it never
            // runs twice per event.
            ViewModel.PinsUpdated += MapPinsUpdated;
            
            MyMap.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(52.4828098, -1.8872827), Distance.FromMiles(1)));
            // UWP never shows the user. The prompt flag passed here is true only until the next
            // line sets the setting, so the first appearance and later ones call the helper
            // differently.
            MyMap.IsShowingUser = Device.RuntimePlatform != "UWP" && await PermissionsHelper.PermissionAllowed(Permission.Location, !AppSettings.RequestedLocationForMaps);
            AppSettings.RequestedLocationForMaps = true;           

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MyMap.IsShowingUser = false;
            ViewModel.PinsUpdated -= MapPinsUpdated;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // This is done this way to fix a xamarin android bug when having a large gap between picker and bottom frame
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    // OnSizeAllocated can run many times, so the values are set only when the
                    // height differs.
                    if (PickerRow.Height.Value != 40)
                    {
                        PickerRow.Height = 40;
                        PickerContainer.Margin = new Thickness(4, 16, 60, 32);
                    }
                    break;
                default:
                    if (PickerRow.Height.Value != 30)
                    {
                        PickerRow.Height = 30;
                    }
                    break;
            }
        }

        private void MapPinsUpdated(object sender, EventArgs eventArgs)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Clearing first makes the map mirror MapPins exactly. An empty list removes all
                // pins, but the region still moves.
                MyMap.Pins.Clear();
                foreach (var pin in ViewModel.MapPins)
                {
                    MyMap.Pins.Add(pin);
                }
                // ViewDistance is read as miles.
                MyMap.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(ViewModel.ViewLatitude, ViewModel.ViewLongitude), Distance.FromMiles(ViewModel.ViewDistance)));
            });
        }

        private async void MapDetail_Clicked(object sender, EventArgs e)
        {
            // Without a selected campus there is nothing to pass to the detail page, so the user
            // is told instead.
            if (ViewModel.SelectedCampusDetail == null)
            {  // Campus not selected
                await DisplayAlert("Error", "Please select a campus", "Okay");
            }
            else
            {
                await Navigation.PushAsync(new CampusDetailPage(ViewModel.SelectedCampusDetail));
            }
        }
    }
}
