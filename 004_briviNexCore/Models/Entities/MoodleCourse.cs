/*
 * Course with its sections, keyed with the runtime type name as a prefix.
 */
using System.Collections.Generic;

namespace briviNex.Core.Models.Entities
{
    public class MoodleCourse : BaseEntity
    {
        /// <summary>
        /// GetType() gives the runtime class, so a subclass with the same values gets a different
        /// key; for example, ID "12" and FullName "Maths" give "MoodleCourse-12-Maths".
        /// </summary>
        public override string UniqueRef => GetType().Name + "-" + ID + "-" + FullName;

        public string ID { get; set; }
        public string FullName { get; set; }
        public string ShortName { get; set; }
        public string Summary { get; set; }
        public string TimeCreated { get; set; }
        public string TimeModified { get; set; }
        public string Format { get; set; }
        public string Department { get; set; }
        public List<MoodleSection> Sections { get; set; }

    }
}
