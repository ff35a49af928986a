/*
 * A person with an id and a name; the id is the UniqueRef.
 */
namespace briviNex.Core.Models.Entities.YourCourse
{
    public class YourCoursePerson : BaseEntity
    {
        public override string UniqueRef => Id;

        public string Id { get; set; }
        public string Name { get; set; }
    }
}
