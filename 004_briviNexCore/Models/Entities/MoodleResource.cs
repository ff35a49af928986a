/*
 * A named Moodle resource whose URL serves as its UniqueRef.
 */
namespace briviNex.Core.Models.Entities
{
    public class MoodleResource : BaseEntity
    {
        public override string UniqueRef => Url;

        public string Name { get; set; }
        public string Url { get; set; }
    }
}
