/*
 * Lets a scroll view host be handed a ContentView to display.
 */
using Xamarin.Forms;

namespace briviNex.Core.Interfaces
{
    public interface IScrollViewDelegate
    {
        void SetScrollViewContents(ContentView content);
    }

}
