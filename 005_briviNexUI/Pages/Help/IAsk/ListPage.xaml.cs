/*
 * Shows a list of enquiries. The constructor clears the list source and registers the page as the
 * view model's ListDelegate, the interface through which the list source is set. Tapping a row
 * opens that enquiry's detail page, and Refresh asks the view model to reload.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Help.IAsk
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListPage : BaseViewPage<IAskViewModel>, IListViewDelegate<IAskEnquiry>
    {
        public ListPage()
        {
            InitializeComponent();
            CallListView.ItemsSource = null;
            ViewModel.ListDelegate = this;
        }

        public void SetListViewSource(ObservableCollection<IAskEnquiry> source)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                CallListView.ItemsSource = source;
            });
            // Visibility is set at once, without waiting for the queued assignment above; an empty
            // collection hides the list.
            CallListView.IsVisible = source.Any();
        }

        /// <summary>
        /// False until a source is set, because the constructor nulls it.
        /// </summary>
        public bool HasListViewSource => CallListView.ItemsSource != null;

        void IaskListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var listItem = e.Item as IAskEnquiry;
            ((ListView)sender).SelectedItem = null;

            Navigation.PushAsync(new DetailPage(listItem.Id));
        }

        void ReportIssue_ButtonTapped(object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new CreateEnquiryPage(this));
        }

        public void Refresh()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // The load starts on the main thread and is not awaited, so Refresh returns
                // immediately.
                ViewModel.LoadDataAsync(true);
            });
        }
    }
}
