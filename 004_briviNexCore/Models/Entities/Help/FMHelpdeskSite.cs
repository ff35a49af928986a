/*
 * Helpdesk site entity whose cache identity is its numeric SiteID rendered as text, so SiteID 12
 * gives "12".
 */
namespace briviNex.Core.Models.Entities.Help
{
    public class FMHelpdeskSite : BaseEntity
    {
        public override string UniqueRef => $"{SiteID}";

        public string Description { get; set; }
        public bool IsResidential { get; set; }
        public int SiteID { get; set; }
        public string Code { get; set; }
    }
}
