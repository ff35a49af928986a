/*
 * Distance units for geocode calculations, with Miles as the zero default.
 */
namespace briviNex.Core.Models
{
    public static partial class Enums
    {
        public enum GeoCodeCalcMeasurement
        {
            Miles,
            Kilometers
        }
    }
}
