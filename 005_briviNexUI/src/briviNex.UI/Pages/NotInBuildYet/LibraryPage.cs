// An empty page in place of LibraryPage while it is not in the build (see briviNex.UI.csproj).
using Xamarin.Forms;

namespace briviNex.UI.Pages.Library
{
    public class LibraryPage : ContentPage
    {
        public LibraryPage()
        {
            Title = "Library (not in the build yet)";
        }
    }
}
