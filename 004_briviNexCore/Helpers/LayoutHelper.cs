using Xamarin.Forms;

namespace briviNex.Core.Helpers
{
    /// <summary>
    /// The size of the app's main page, or -1 before it has been laid out.
    /// </summary>
    public static class LayoutHelper
    {
        /// <summary>
        /// Also -1 when there is no current Application or MainPage.
        /// </summary>
        public static double MainPageWidth() => Application.Current?.MainPage?.Width ?? -1;

        public static double MainPageHeight() => Application.Current?.MainPage?.Height ?? -1;
    }
}
