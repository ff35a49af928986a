/*
 * A floor of a PC finder building, with its map image and ordered zones. Equals requires a
 * matching name, sequence and map URL, and zones that are equal pairwise in the same order through
 * Zone.Equals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace briviNex.Core.Models.Entities.PcFinder
{
    public class Floor
    {
        public int Sequence { get; set; }
        public string Name { get; set; }
        public string MapImageUrl { get; set; }
        public List<Zone> Zones { get; set; }
        public override bool Equals(object obj)
        {
            if (obj.GetType() != typeof(Floor)) return false;
            else
            {
                var f = (Floor)obj;

                return f.Name.CompareTo(Name) == 0
                    && f.Sequence == Sequence
                    && f.MapImageUrl.CompareTo(MapImageUrl) == 0
                    && f.Zones.SequenceEqual(Zones)
                    && (f.Zones.Count == Zones.Count);
            }
        }
    }
}
