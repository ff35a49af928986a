/*
 * A Label subclass that names an icon font typeface and keeps glyph strings for its icons.
 */
using Xamarin.Forms;

namespace briviNex.UI
{
    public class IconFont : Label
    {
        public const string Typeface = "melvorix_icon_font";
        public static class Icon
        {
            public static readonly string Clock = "\ue028";
        }

        public IconFont()
        {
        }
    }
}
