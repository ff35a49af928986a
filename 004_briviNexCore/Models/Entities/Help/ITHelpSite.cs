/*
 * IT help site entity identified by Name and Url. Its ContactPoints list is not part of that
 * identity.
 */
using System.Collections.Generic;

namespace briviNex.Core.Models.Entities.Help
{
    public class ITHelpSite : BaseEntity
    {
        public override string UniqueRef => $"{Name}-{Url}";

        public string Name { get; set; }
        public string Description { get; set; }
        public string Url { get; set; }
        public List<ITHelpContactPoint> ContactPoints { get; set; }
    }
}
