/*
 * Section within a course, carrying a SortNumber and its resources.
 */
using System.Collections.Generic;

namespace briviNex.Core.Models.Entities
{
    public class MoodleSection : BaseEntity
    {
        /// <summary>
        /// For example, ID "3" and Name "Week 1" give "MoodleSection-3-Week 1".
        /// </summary>
        public override string UniqueRef => GetType().Name + "-" + ID + "-" + Name;

        public string ID { get; set; }
        public string Name { get; set; }
        public string Summary { get; set; }
        public int SortNumber { get; set; }
        public List<MoodleResource> Resources { get; set; }
    }
}
