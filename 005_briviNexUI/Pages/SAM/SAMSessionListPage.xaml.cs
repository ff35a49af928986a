/*
 * Lists SAM sessions through a SAMSessionListViewModel and opens a SessionPage for whichever
 * session is tapped.
 */
using briviNex.Core.Models.Entities.SAM;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using briviNex.Core.Models.ViewModels;

namespace briviNex.UI.Pages.SAM
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SAMSessionListPage : BaseViewPage<SAMSessionListViewModel>
    {
        public SAMSessionListPage()
        {
            InitializeComponent();
        }

		void SessionListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // The tapped item is cast with as, so an item that is not a SAMSession reaches
            // SessionPage as null.
            var _session = e.Item as SAMSession;
            ((ListView)sender).SelectedItem = null;
            Navigation.PushAsync(new SessionPage(_session));
        }
	}
}
