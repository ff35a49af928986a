/*
 * Shows one search result. The constructor hands the result to the view model, builds the XAML and
 * then registers the page as the view model's scroll-view delegate. It starts the detail view on
 * "details".
 */
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Library
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SummonResultPage : BaseViewPage<SummonResultViewModel>, IScrollViewDelegate
    {
        public SummonResultPage(SummonSearchResult result)
        {
            ViewModel.Book = result;
            InitializeComponent();
            ViewModel.ScrollViewDelegate = this;
            ViewModel.SelectedDetail = "details";
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        /// <summary>
        /// The view model calls this through its delegate to replace the whole scroll view content
        /// with a new view.
        /// </summary>
        public void SetScrollViewContents(ContentView content)
        {
            BookDetailsScrollView.Content = content;
        }
    }
}
