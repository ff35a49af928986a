/*
 * Code-behind that clears the view model's loading flag whenever the page appears and opens a
 * result page for a tapped search result.
 */
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Library
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SummonSearchPage : BaseViewPage<SummonSearchViewModel>
    {
        public SummonSearchPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, including when coming back from a pushed result page.
            ViewModel.IsLoading = false;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        private void SearchResults_OnItemTapped(Object sender, ItemTappedEventArgs e)
        {
            // The cast gives null if the tapped item is not a SummonSearchResult; the selection is
            // cleared before pushing so the row does not stay highlighted.
            SummonSearchResult summonSearchResult = e.Item as SummonSearchResult;
            ((ListView)sender).SelectedItem = null;
            Navigation.PushAsync(new SummonResultPage(summonSearchResult));
        }
    }
}
