/*
 * Holds the site, building, floor and room IDs, fault text and pick-list item chosen for a new
 * helpdesk enquiry.
 */
namespace briviNex.Core.Models.Entities.Help
{
    public class CreateFMHelpdeskEnquiry : BaseEntity
    {
        public int SiteId { get; set; }
        public int BuildingId { get; set; }
        public int FloorId { get; set; }
        public int RoomId { get; set; }
        public string FaultDescription { get; set; }
        public int PickListItemId { get; set; }
    }
}
