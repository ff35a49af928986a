/*
 * Shows one helpdesk enquiry: the constructor builds the XAML layout, then passes the enquiry to
 * the page's inherited view model.
 */
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using briviNex.Core.Models.Entities.Help;

namespace briviNex.UI.Pages.Help.FMhelp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DetailPage : BaseViewPage<FMHelpdeskDetailViewModel>
	{
		public DetailPage(FMHelpdeskEnquiry enquiry)
		{
			InitializeComponent();

			// Runs after InitializeComponent, so the page's controls exist before the view model
			// receives the enquiry.
			ViewModel.LoadData(enquiry);
		}
	}
}
