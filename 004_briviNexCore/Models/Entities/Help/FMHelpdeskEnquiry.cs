/*
 * Holds one helpdesk enquiry as read back. Each location and pick-list ID sits beside its display
 * text, along with owner, status, priority, type and timestamps, all of which are kept as strings.
 */
using Newtonsoft.Json;
using System;

namespace briviNex.Core.Models.Entities.Help
{
    public class FMHelpdeskEnquiry : BaseEntity
    {
        /// <summary>
        /// UniqueRef joins Id, StatusID and CreatedDate with hyphens, so the same enquiry gets a
        /// new reference whenever its status ID changes. For example, Id "E1" with status 2 gives
        /// "E1-2-" followed by the CreatedDate text.
        /// </summary>
        public override string UniqueRef { get => $"{Id}-{StatusID}-{CreatedDate}"; }
        public string Building { get; set; }
        public int BuildingID { get; set; }
        public string Fault { get; set; }
        public string FaultDetails { get; set; }
        public string Floor { get; set; }
        public int FloorID { get; set; }
        public string Room { get; set; }
        public int RoomID { get; set; }
        public string Site { get; set; }
        public int SiteID { get; set; }
        public int PickListCategoryID { get; set; }
        public string PickListCategory { get; set; }
        public int PickListItemID { get; set; }
        public string PickListItem { get; set; }
        public string Comment { get; set; }
        public string Source { get; set; }
        public string OwnerId { get; set; }
        public string Owner { get; set; }
        public string Status { get; set; }
        public string Priority { get; set; }
        public string Type { get; set; }
        public int StatusID { get; set; }
        public bool IsOpen { get; set; }
        public string Id { get; set; }
        public string Title { get; set; }
        public string CreatedDate { get; set; }
        public string ModifiedDate { get; set; }
    }
}
