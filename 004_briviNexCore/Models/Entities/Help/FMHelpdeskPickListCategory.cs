/*
 * A helpdesk pick-list category, identified for UniqueRef by its category ID alone.
 */
namespace briviNex.Core.Models.Entities.Help
{
    public class FMHelpdeskPickListCategory : BaseEntity
    {
        public override string UniqueRef { get => $"{PickListCategoryID}"; }
        public int PickListCategoryID { get; set; }
        public string Description { get; set; }
    }
}
