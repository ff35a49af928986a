/*
 * Rolls device counts up from zones to a building for the PC finder. Each count property sums the
 * matching zone count over every zone on every floor, and Total and Available add up the four
 * device kinds. Equals compares the identity fields and then the floor lists element by element,
 * which in turn calls Floor.Equals and Zone.Equals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace briviNex.Core.Models.Entities.PcFinder
{
    public class Building
    {
        public int Id { get; set; }
        public int Sequence { get; set; }
        public string Name { get; set; }
        public List<Floor> Floors { get; set; }
        /// <summary>
        /// Floors and each floor's Zones must be non-null here. For example, a building whose zones
        /// report 10 and 5 Windows PCs gives 15.
        /// </summary>
        public int WindowsTotal => Floors.Sum(x => x.Zones.Sum(y => y.WindowsTotal));
        public int WindowsAvailable => Floors.Sum(x => x.Zones.Sum(y => y.WindowsAvailable));
        public int MacTotal => Floors.Sum(x => x.Zones.Sum(y => y.MacTotal));
        public int MacAvailable => Floors.Sum(x => x.Zones.Sum(y => y.MacAvailable));
        public int LaptopTotal => Floors.Sum(x => x.Zones.Sum(y => y.LaptopTotal));
        public int LaptopAvailable => Floors.Sum(x => x.Zones.Sum(y => y.LaptopAvailable));
        public int MacBookTotal => Floors.Sum(x => x.Zones.Sum(y => y.MacBookTotal));
        public int MacBookAvailable => Floors.Sum(x => x.Zones.Sum(y => y.MacBookAvailable));
        public int Total => WindowsTotal + MacTotal + LaptopTotal + MacBookTotal;
        public int Available => WindowsAvailable + MacAvailable + LaptopAvailable + MacBookAvailable;
        public override bool Equals(object obj)
        {
            if (obj.GetType() != typeof(Building)) return false;
            else
            {
                var b = (Building)obj;

                // Floor order matters here, because SequenceEqual pairs the floors position by
                // position and compares each pair with Floor.Equals.
                return b.Name.CompareTo(Name) == 0
                    && b.Sequence == Sequence
                    && b.Id == Id
                    && b.Floors.SequenceEqual(Floors)
                    && (b.Floors.Count == Floors.Count);
            }
        }
    }
}
