/*
 * Comment item within an enquiry, identified by Id, AuthorId and CreatedDate joined with hyphens.
 */
namespace briviNex.Core.Models.Entities.Help
{
    public class IAskEnquiryItem : BaseEntity
    {
        public override string UniqueRef => $"{Id}-{AuthorId}-{CreatedDate}";

        public string Author { get; set; }
        public string AuthorId { get; set; }
        public string Comment { get; set; }
        public string CreatedDate { get; set; }
        public string Id { get; set; }
        public string ModifiedDate { get; set; }
    }
}
