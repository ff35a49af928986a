/*
 * Scans barcodes for one SAM session: the session reference is stored first, and each result's
 * text goes to the view model.
 */
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms.Xaml;
using ZXing;

namespace briviNex.UI.Pages.SAM
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BarcodeScanner : BaseViewPage<SamBarcodeViewModel>
    {
        public BarcodeScanner(string sessionRef)
        {
            InitializeComponent();

            // Set before any scan, so each result can be tied to the session.
            ViewModel.SessionRef = sessionRef;
        }

        void Scanner_OnScanResult(Result result)
        {
            ViewModel.OnScanResult(result.Text);
        }
    }
}
