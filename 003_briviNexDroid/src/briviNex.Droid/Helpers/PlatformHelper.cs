using briviNex.Core.Interfaces;
using Xamarin.Forms;

namespace briviNex.Droid.Helpers
{
    public class PlatformHelper : IPlatformHelper
    {
        public Thickness DeviceBorder => new Thickness();
    }
}
