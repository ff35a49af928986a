/*
 * Supplies shared code with an all-zero device border Thickness on Android.
 */
using briviNex.Core.Interfaces;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(briviNex.Droid.Helpers.PlatformHelper))]

namespace briviNex.Droid.Helpers
{
    public class PlatformHelper : IPlatformHelper
    {
        public Thickness DeviceBorder => new Thickness();
    }
}
