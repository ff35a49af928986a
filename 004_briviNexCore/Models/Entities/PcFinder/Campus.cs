/*
 * A PC finder campus holding its buildings in order, with the Id as its UniqueRef. Equals requires
 * an equal name, sequence and Id, and buildings that match pairwise in the same order. Because
 * Zone.Equals skips device data, two campuses that differ only in counts compare equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace briviNex.Core.Models.Entities.PcFinder
{
    public class Campus : BaseEntity
    {
        public override string UniqueRef { get => $"{Id}"; }
        public int Id { get; set; }
        public int Sequence { get; set; }
        public string Name { get; set; }
        public List<Building> Buildings { get; set; }
        public override bool Equals(object obj)
        {
            if (obj.GetType() != typeof(Campus)) return false;
            else
            {
                var c = (Campus)obj;

                return c.Name.CompareTo(Name) == 0
                    && c.Sequence == Sequence
                    && c.Id == Id
                    && c.Buildings.SequenceEqual(Buildings)
                    && (c.Buildings.Count == Buildings.Count);
            }
        }
    }
}
