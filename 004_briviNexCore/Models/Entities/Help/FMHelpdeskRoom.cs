/*
 * A room on a helpdesk floor; UniqueRef joins the room and floor IDs, so room 12 on floor 4 gives
 * "12-4".
 */
namespace briviNex.Core.Models.Entities.Help
{
    public class FMHelpdeskRoom : BaseEntity
    {
        public override string UniqueRef { get => $"{RoomID}-{FloorID}"; }
        public string Code { get; set; }
        public string Description { get; set; }
        public int FloorID { get; set; }
        public decimal RoomArea { get; set; }
        public int RoomID { get; set; }
        public int RoomTypeID { get; set; }
    }
}
