/*
 * Holds one helpdesk enquiry for a detail page and derives display values from it: a status colour
 * and title from IsOpen, and the comment with HTML line breaks turned into newlines. LoadData sets
 * the enquiry, and its setter re-raises all three derived properties.
 */
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.Help;
using Xamarin.Forms;
#pragma warning disable AvoidAsyncVoid // Avoid async void

namespace briviNex.Core.Models.ViewModels
{
    public class FMHelpdeskDetailViewModel:BaseViewModel
    {
        private FMHelpdeskEnquiry _enquiry;

        public FMHelpdeskEnquiry Enquiry
        {
            get => _enquiry;
            set
            {
                if (SetField(ref _enquiry, value))
                {
                    RaisePropertyChanged(nameof(StatusColour));
                    RaisePropertyChanged(nameof(StatusTitle));
                    RaisePropertyChanged(nameof(Comment));
                    RaisePropertyChanged(nameof(Enquiry));
                }
            }
        }

        /// <summary>
        /// A null enquiry counts as closed and gets the second colour, and StatusTitle shows Closed
        /// for it.
        /// </summary>
        public Color StatusColour => 
            _enquiry?.IsOpen ?? false
                ? Color.FromHex("#00ADEF")
                : Color.FromHex("#8CC63E");

        public string StatusTitle =>
            _enquiry?.IsOpen ?? false ? "Open" : "Closed";

        public void LoadData(FMHelpdeskEnquiry enquiry)
        {
            Enquiry = enquiry;
        }

        /// <summary>
        /// Page navigation is logged only when an enquiry has been set, so LoadData must run before
        /// the page appears for the visit to be recorded.
        /// </summary>
        public override void OnAppearing()
        {
            base.OnAppearing();
            if (Enquiry == null)
                return;
            AnalyticsHelper.LogPageNavigation("FM Helpdesk Detail Page");
        }

        /// <summary>
        /// Replaces the three forms &lt;br/&gt;, &lt;br&gt; and &lt;br /&gt; with newlines, so
        /// "a&lt;br&gt;b" becomes two lines. A null enquiry or comment gives an empty string.
        /// </summary>
        public string Comment => Enquiry?.Comment != null
            ? Enquiry.Comment.Replace("<br/>", "\n").Replace("<br>", "\n").Replace("<br />", "\n")
            : "";
    }
}
