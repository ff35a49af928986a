/*
 * Session header with its timing text, title, barcode and groupings. UniqueRef joins SessionRef
 * and When with a hyphen, so the same session at another time gets a distinct reference.
 */
using System.Collections.Generic;

namespace briviNex.Core.Models.Entities.SAM
{
    public class SessionDetails : BaseEntity
    {
        public override string UniqueRef { get => SessionRef + "-" + When; }
        public string When { get; set; }
        public string Title { get; set; }
        public string SessionRef { get; set; }
        public string Barcode { get; set; }
        public string Actions { get; set; }
        public List<SessionGroup> Groupings { get; set; }
    }
}
