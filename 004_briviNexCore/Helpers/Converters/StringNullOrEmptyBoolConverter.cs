/*
 * Gives true only for a string holding at least one non-whitespace character. Null, empty,
 * whitespace-only and non-string values all give false.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace briviNex.Core.Helpers.Converters
{
    public class StringNullOrEmptyBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;

            return !string.IsNullOrWhiteSpace(text);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
