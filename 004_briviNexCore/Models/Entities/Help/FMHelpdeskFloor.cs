/*
 * Describes one floor of a helpdesk building and its gross area; UniqueRef is the floor ID as
 * text.
 */
namespace briviNex.Core.Models.Entities.Help
{
    public class FMHelpdeskFloor : BaseEntity
    {
        public override string UniqueRef { get => $"{FloorID}"; }
        public int BuildingID { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public int FloorID { get; set; }
        public decimal InternalGrossArea { get; set; }
    }
}
