/*
 * Wraps the bound value's string form in an HtmlWebViewSource so a WebView renders it as HTML. A
 * null value gives an empty page.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace briviNex.Core.Helpers.Converters
{
    public class HtmlSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new HtmlWebViewSource { Html = value != null ? value.ToString() : string.Empty };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
