/*
 * Measures the great-circle distance between two latitude and longitude points given in degrees,
 * using the haversine formula on a sphere whose radius follows the unit asked for.
 */
using System;
using static briviNex.Core.Models.Enums;

namespace briviNex.Core.Helpers
{
    public static class MapHelper
    {
        /// <summary>
        /// The great-circle distance between two points (haversine formula).
        /// </summary>
        public static double CalcDistance(double lat1, double lng1, double lat2, double lng2, GeoCodeCalcMeasurement measurement)
        {
            // Any unit other than Miles gives kilometres; one degree of latitude comes to about
            // 111.2 km or 69.1 miles.
            var radius = measurement == GeoCodeCalcMeasurement.Miles ? 3958.8 : 6371.0;
            var dLat = ToRadians(lat2 - lat1);
            var dLng = ToRadians(lng2 - lng1);
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                    Math.Cos(ToRadians(lat1)) * Math.Cos(ToRadians(lat2)) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return radius * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static double ToRadians(double degrees) => degrees * Math.PI / 180;
    }
}
