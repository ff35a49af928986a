// Stand-in for Xamarin.Forms.Maps: pins, positions, and a map view that keeps its pins and region. There is no map renderer.
namespace Xamarin.Forms.Maps
{
    public enum PinType
    {
        Generic,
        Place,
        SavedPin,
        SearchResult
    }

    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public class Pin : Element
    {
        public string Label { get; set; }
        public string Address { get; set; }
        public Position Position { get; set; }
        public PinType Type { get; set; }
    }
}

namespace Xamarin.Forms.Maps
{
    using System.Collections.Generic;

    public enum MapType
    {
        Street,
        Satellite,
        Hybrid
    }

    public struct Distance
    {
        public Distance(double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }

        public static Distance FromMiles(double miles) => new Distance(miles * 1609.344);
    }

    public class MapSpan
    {
        public MapSpan(Position center, Distance radius)
        {
            Center = center;
            Radius = radius;
        }

        public Position Center { get; }
        public Distance Radius { get; }

        public static MapSpan FromCenterAndRadius(Position center, Distance radius) => new MapSpan(center, radius);
    }

    /// <summary>The map view: it keeps its pins and the region it was moved to.</summary>
    public class Map : View
    {
        public IList<Pin> Pins { get; } = new List<Pin>();
        public MapSpan VisibleRegion { get; private set; }
        public bool IsShowingUser { get; set; }
        public bool HasZoomEnabled { get; set; }
        public MapType MapType { get; set; }

        /// <summary>
        /// The region is set at once here, whereas in Xamarin.Forms.Maps the renderer sets
        /// VisibleRegion only after the map has moved.
        /// </summary>
        public void MoveToRegion(MapSpan mapSpan) => VisibleRegion = mapSpan;
    }
}
