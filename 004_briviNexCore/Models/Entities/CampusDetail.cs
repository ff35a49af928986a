/*
 * Holds a campus's address, image and web link, together with the places on it that have
 * coordinates.
 */
using System.Collections.Generic;

namespace briviNex.Core.Models.Entities
{
    public class CampusDetail : BaseEntity
    {
        /// <summary>
        /// The name is the unique reference, so two campuses with the same name count as one.
        /// </summary>
        public override string UniqueRef => Name;

        public string Name { get; set; }
        public string Street1 { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public string ImageUrl { get; set; }
        public string Url { get; set; }
        /// <summary>
        /// Starts as an empty list, so a campus built in code without locations has no null here.
        /// </summary>
        public List<CampusLocation> Locations { get; set; } = new List<CampusLocation>();
    }

    public class CampusLocation
    {
        /// <summary>
        /// How the location is reached: walk, bus or drive.
        /// </summary>
        public string Type { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Coordinates are held as text and must be parsed before they can go into a distance sum.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
    }
}
