/*
 * Lets a web view host receive an HTML source to display.
 */
using Xamarin.Forms;

namespace briviNex.Core.Interfaces
{
    public interface IWebViewDelegate
    {
        void SetWebViewSource(HtmlWebViewSource source);
    }
}
