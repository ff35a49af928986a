/*
 * Shows one iAsk enquiry. The page registers as its view model's web-view delegate, starts loading
 * by enquiry id, and sets the WebView source when handed HTML.
 */
using briviNex.Core.Interfaces;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Help.IAsk
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DetailPage : BaseViewPage<IAskDetailViewModel>, IWebViewDelegate
	{
		public DetailPage(string enquiryId)
		{
			InitializeComponent();

			// The delegate is set before LoadData so that any source the load produces can reach
			// this page.
			ViewModel.WebViewDelegate = this;
			ViewModel.LoadData(enquiryId);
		}

		public void SetWebViewSource(HtmlWebViewSource source)
		{
			// Queued to the main thread, because the view may only be changed there.
			Device.BeginInvokeOnMainThread(() => WebView.Source = source);
		}
	}
}
