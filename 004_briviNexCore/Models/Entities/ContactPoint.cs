/*
 * One titled value of a contact, keyed by Title and DisplayValue, so Value plays no part in
 * equality.
 */
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;

namespace briviNex.Core.Models.Entities
{
    public class ContactPoint : BaseEntity
    {
        public override string UniqueRef => Title + "-" + DisplayValue;

        public string Title { get; set; }
        public string DisplayValue { get; set; }
        public string Value { get; set; }

    }
}
