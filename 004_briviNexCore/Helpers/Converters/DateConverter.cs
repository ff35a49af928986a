/*
 * Shows a DateTime as the day and full month name in capitals, adding the year only when it
 * differs from the current year. In an English culture, 5 March of this year becomes "05 MARCH".
 * Month names follow the thread's current culture rather than the culture argument. Null gives an
 * empty string.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace briviNex.Core.Helpers.Converters
{
    public class DateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return string.Empty;

            var date = (DateTime)value;

            var format = date.Year != DateTime.Now.Year ? "dd MMMM yyyy" : "dd MMMM";

            return date.ToString(format).ToUpper();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
