// Stand-in for Xamarin.Forms.Maps' Android initialisation (Xamarin.Forms.Maps.Android): there is no map renderer
// to set up.
using Android.App;
using Android.OS;

namespace Xamarin
{
    public static class FormsMaps
    {
        /// <summary>
        /// Does nothing, unlike Xamarin.Forms.Maps, which initialises Google Maps.
        /// </summary>
        public static void Init(Activity activity, Bundle bundle)
        {
        }
    }
}
