/*
 * Contact point entity identified by Title and Value, so "Phone" and "123" give "Phone-123".
 */
namespace briviNex.Core.Models.Entities.Help
{
    public class ITHelpContactPoint : BaseEntity
    {
        public override string UniqueRef => $"{Title}-{Value}";

        public string Title { get; set; }
        public string Description { get; set; }
        public string Value { get; set; }
        public string DisplayValue { get; set; }
    }
}
