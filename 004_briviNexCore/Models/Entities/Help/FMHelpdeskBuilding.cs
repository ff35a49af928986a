/*
 * Describes a helpdesk building within a site, with its build date, code and residential flag.
 * UniqueRef is just the building ID as text, so two buildings sharing a BuildingID get the same
 * reference.
 */
using System;

namespace briviNex.Core.Models.Entities.Help
{
    public class FMHelpdeskBuilding : BaseEntity
    {
        public override string UniqueRef { get => $"{BuildingID}"; }
        public int BuildingID { get; set; }
        public DateTime? DateBuilt { get; set; }
        public string Description { get; set; }
        public bool IsResidential { get; set; }
        public int SiteID { get; set; }
        public string Code { get; set; }
    }
}
