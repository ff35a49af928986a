using briviNex.Core.Helpers;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using briviNex.Core.Models.Entities;

namespace briviNex.UI.Pages.News
{
	/// <summary>
    /// NewsList page
    /// Displays a list of news items from a view model
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NewsListPage : BaseViewPage<NewsListViewModel>
	{
        /// <summary>
        /// Constructor
        /// </summary>
		public NewsListPage()
		{
			InitializeComponent();

            // On UWP the list is centred, and its rows stay at a fixed 340.
            if ( Device.RuntimePlatform == Device.UWP )
                ListStack.HorizontalOptions = LayoutOptions.Center;
		}
        
        /// <summary>
        /// Override of the on appearing event - sets the row height of the listview on appearing
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Row height is only recalculated when the page size changes, not at appearing itself.
            // The handler is removed on disappearing, so a page shown again never holds it twice.
            SizeChanged += SetListRowHeight;
        }

        /// <summary>
        /// Override of the on disappearing event - unsets the height calculation event handler
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            SizeChanged -= SetListRowHeight;
        }

        /// <summary>
        /// MEthod to calculate the size of the listview cells
        /// </summary>
        private void SetListRowHeight(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform != Device.UWP)
            {
                // Below 768 the row keeps a 4:3 box plus 60 extra, so a width of 400 gives 400 / 4
                // * 3 + 60 = 360. A width of -1 is caught first and gets a fixed 400.
                if (LayoutHelper.MainPageWidth() == -1)
                    ArticleListView.RowHeight = 400;
                else if (LayoutHelper.MainPageWidth() >= 768d)
                    ArticleListView.RowHeight = 340;
                else
                    ArticleListView.RowHeight = (int)(LayoutHelper.MainPageWidth() / 4 * 3) + 60;
            }
            else
                ArticleListView.RowHeight = 340;
        }
        
        /// <summary>
        /// Fires when an item in the list is tapped
        /// </summary>
        private void ArticleListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var detailItem = e.Item as PublicNews;
            //Clear the selected list item
            ((ListView)sender).SelectedItem = null;

            Navigation.PushAsync(new NewsDetailPage(detailItem));
        } 
	}
}
