/*
 * Contact entity keyed by name and contact type, holding a list of contact points.
 */
using System.Collections.Generic;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;

namespace briviNex.Core.Models.Entities
{
    public class Contact : BaseEntity
    {
        /// <summary>
        /// A null Name interpolates as empty, giving a key that starts with a hyphen.
        /// </summary>
        public override string UniqueRef => $"{Name}-{ContactType}";

        public string Name { get; set; }

        public Enums.ContactType ContactType { get; set; }

        public List<ContactPoint> ContactPoints { get; set; }
    }
}
