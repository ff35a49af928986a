/*
 * Turns HTML into a single line of plain text. It removes tags, decodes entities, optionally cuts
 * the text to a length given as the parameter, and replaces newlines with spaces.
 */
using System;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace briviNex.Core.Helpers.Converters
{
    public class HtmlStripperConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Because decoding comes after tag removal, an encoded &lt;b&gt; survives as the
            // visible text "<b>".
            var html = Regex.Replace((string)value ?? string.Empty, "<.*?>", string.Empty);

            // decode
            html = WebUtility.HtmlDecode(html);

            // trim to a certain size
            if (parameter != null)
            {
                var size = 0;
                // With parameter "10", a 15-character text becomes its first 10 characters plus
                // "...", 13 characters in all. Newlines count toward the length, since they are
                // replaced only afterwards.
                if (int.TryParse((string)parameter, out size))
                {
                    if(html.Length > size)
                    {
                        html = html.Substring(0, size);
                        html += "...";
                    }
                }
            }

            return html.Replace("\n", " ");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
