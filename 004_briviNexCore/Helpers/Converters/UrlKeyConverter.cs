/*
 * Appends pk and prk query parameters taken from AppSettings to a URL. It joins with "&" when the
 * URL already contains "?" and with "?" otherwise. A null value yields a string that starts with
 * "?pk=".
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace briviNex.Core.Helpers.Converters
{
    public class UrlKeyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var url = value as string;

            url += url?.Contains("?") == true ? "&" : "?";

            url += "pk=" + AppSettings.UserPublicKey + "&prk=" + AppSettings.UserPrivateKey;

            return url;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
