/*
 * Lists the helpdesk enquiries that the view model supplies and opens a detail or new-enquiry page
 * on tap. The page registers itself as the view model's list delegate, so the view model hands it
 * collections through SetListViewSource, and Refresh asks the view model to reload on the main
 * thread.
 */
using briviNex.Core.DataAccess.Managers;
using briviNex.Core.Helpers.Constants;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Models.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Help.FMhelp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListPage : BaseViewPage<FMHelpdeskViewModel>, IListViewDelegate<FMHelpdeskEnquiry>
    {
        public ListPage()
        {
            InitializeComponent();
            // With no source set, HasListViewSource stays false until the view model first
            // supplies a collection.
            CallListView.ItemsSource = null;
            ViewModel.ListDelegate = this;
        }

        public void SetListViewSource(ObservableCollection<FMHelpdeskEnquiry> source)
        {
            // The collection may arrive off the UI thread, so the list is updated on the main
            // thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                CallListView.ItemsSource = source;
                // An empty collection hides the list.
                CallListView.IsVisible = source.Any();
            });
        }

        public bool HasListViewSource => CallListView.ItemsSource != null;

        void FMhelpListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clearing the selection lets the same row be tapped again.
            var selectedItem = e.Item as FMHelpdeskEnquiry;
            ((ListView)sender).SelectedItem = null;
            Navigation.PushAsync(new DetailPage(selectedItem));
        }

        void FMhelpCreateEnquiry_ItemTapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new RaiseEnquiryPage(this));
        }

        public void Refresh()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                ViewModel.LoadDataAsync(true);
            });
        }
    }
}
