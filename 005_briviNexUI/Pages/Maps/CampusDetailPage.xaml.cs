/*
 * Shows one campus's details. The constructor hands the chosen campus to the view model, and each
 * appearance titles the page from it and wires the directions and info icons to view-model calls.
 * Tapping a campus in the list pushes another detail page for that item.
 */
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace briviNex.UI.Pages.Maps
{
    public partial class CampusDetailPage : BaseViewPage<CampusDetailViewModel>
    {
        public CampusDetailPage(CampusDetail selectedCampusDetail)
        {
            InitializeComponent();
            ViewModel.SetSelectedCampus(selectedCampusDetail);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.Title = ViewModel.SelectedCampusDetail.Name;

            // Clearing first stops repeated appearances, such as returning from a pushed page,
            // from stacking duplicate recognizers, so one tap runs its command once.
            this.DirectionsIcon.GestureRecognizers.Clear();
            this.InfoIcon.GestureRecognizers.Clear();
            this.DirectionsIcon.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => ViewModel.DirectionsClicked()) });
            this.InfoIcon.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => ViewModel.InfoClicked(ViewModel.SelectedCampusDetail.Url)) });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        async void CampusNamesListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var campus = e.Item as CampusDetail;
            // Each tap stacks a new page on the navigation stack.
            await Navigation.PushAsync(new CampusDetailPage(campus));
        }
    }
}
