/*
 * Drives the library overview screen. On each size change it sizes three status images from the
 * page width. It clears the loan list's selection after every tap. It opens the search page from a
 * floating button.
 */
using FFImageLoading.Forms;
using briviNex.Core.Models;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Library
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LibraryPage : BaseViewPage<LibraryViewModel>
    {
        public LibraryPage()
        {
            InitializeComponent();
        }

        protected override void OnSizeAllocated(double width, double height) {
            base.OnSizeAllocated(width, height);
            // The images get 100 units or a fifth of the width, whichever is smaller; a 403-wide
            // page gives (int)403 / 5 = 80, while a 600-wide page keeps 100.
            int size = 100;
            if (size > width / 5) {
                size = (int)width / 5;
            }
            LoanedImage.WidthRequest = size;
            LoanedImage.HeightRequest = size;
            ReservedImage.WidthRequest = size;
            ReservedImage.HeightRequest = size;
            ReadyImage.WidthRequest = size;
            ReadyImage.HeightRequest = size;
        }

        /// <summary>
        /// Clearing the selection removes the row highlight, so the same row can be selected again.
        /// </summary>
        void BooksOnLoan_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;
        }

        void SearchSummon_FabTapped(object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new SummonSearchPage());
        }
    }
}
