/*
 * A pick-list item within a category; UniqueRef joins the item and category IDs, so item 7 in
 * category 3 gives "7-3".
 */
namespace briviNex.Core.Models.Entities.Help
{
    public class FMHelpdeskPickListItem : BaseEntity
    {
        public override string UniqueRef { get => $"{PickListItemID}-{PickListCategoryID}"; }
        public int PickListItemID { get; set; }
        public int PickListCategoryID { get; set; }
        public string Description { get; set; }
    }
}
