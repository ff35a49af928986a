/*
 * A titled link whose URL also serves as its UniqueRef.
 */
namespace briviNex.Core.Models.Entities
{
    public class Link : BaseEntity
    {
        public override string UniqueRef => Url;

        public string Title { get; set; }
        public string Url { get; set; }
    }
}
