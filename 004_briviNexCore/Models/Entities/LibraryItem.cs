/*
 * Item on loan, keyed by title, status and due text, so a status change makes it a different
 * entity.
 */
namespace briviNex.Core.Models.Entities
{
    public class LibraryItem : BaseEntity
    {
        public override string UniqueRef => Title + "-" + Status + "-" + Due;
        
        public string Title { get; set; }
        public string Status { get; set; }

        public string Due { get; set; }
    }
}
