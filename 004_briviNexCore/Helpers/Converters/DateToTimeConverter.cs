/*
 * Shows the time of a DateTime in 24-hour form, so 2:05 pm becomes "14:05". Null gives an empty
 * string, and a non-null value that is not a DateTime makes the cast throw.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace briviNex.Core.Helpers.Converters
{
    public class DateToTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return string.Empty;

            var date = (DateTime)value;

            var format = "HH:mm";

            return date.ToString(format).ToUpper();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
