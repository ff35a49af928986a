/*
 * Returns the bound string upper-cased for the parameter "ToUpper", lower-cased for "ToLower", and
 * unchanged for any other parameter, using the current culture. A null or non-string value gives
 * an empty string.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace briviNex.Core.Helpers.Converters
{
    public class TextCaseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            var type = parameter as string;

            if (text == null)
                return string.Empty;

            if (type == "ToUpper")
                return text.ToUpper();

            if (type == "ToLower")
                return text.ToLower();

            return text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
