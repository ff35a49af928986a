/*
 * Formats a building name by appending " Building", then upper-casing the result for the parameter
 * "ToUpper" or lower-casing it for "ToLower". For example, "Main" with "ToUpper" gives "MAIN
 * BUILDING". A null or non-string value gives an empty string.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace briviNex.Core.Helpers.Converters
{
    public class BuildingNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var name = value as string;
            var type = parameter as string;

            if (name == null)
                return string.Empty;

            name += " Building";

            if (type == "ToUpper")
                return name.ToUpper();

            if (type == "ToLower")
                return name.ToLower();

            return name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
