// An empty page in place of the SAM register (SessionPage) while it is not in the build (see briviNex.UI.csproj).
using briviNex.Core.Models.Entities.SAM;
using Xamarin.Forms;

namespace briviNex.UI.Pages.SAM
{
    public class SessionPage : ContentPage
    {
        public SessionPage(SAMSession session)
        {
            Title = "Session (not in the build yet)";
        }
    }
}
