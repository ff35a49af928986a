/*
 * Post with an id, a creation text, plain text and HTML, keyed by Id and Created_at joined with a
 * hyphen.
 */
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Models.Entities
{
    public class Tweet : BaseEntity
    {
        public override string UniqueRef => Id + "-" + Created_at;

        public string Id { get; set; }
        public string Created_at { get; set; }

        public string Text { get; set; }
        public string Html { get; set; }
    }
}
