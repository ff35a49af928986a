/*
 * Enquiry entity holding its comment items. Its identity joins Id, Status and CreatedDate with
 * hyphens, so the same enquiry with a changed status has a different UniqueRef, for example
 * "42-Open-…" versus "42-Closed-…".
 */
using System.Collections.Generic;

namespace briviNex.Core.Models.Entities.Help
{
    public class IAskEnquiry : BaseEntity
    {
        public override string UniqueRef => $"{Id}-{Status}-{CreatedDate}";

        public string Comment { get; set; }
        public string CreatedDate { get; set; }
        public string Id { get; set; }
        public string ModifiedDate { get; set; }
        public string Owner { get; set; }
        public string OwnerId { get; set; }
        public string Source { get; set; }
        public string Status { get; set; }
        public string Title { get; set; }
        public List<IAskEnquiryItem> Items { get; set; }
    }
}
