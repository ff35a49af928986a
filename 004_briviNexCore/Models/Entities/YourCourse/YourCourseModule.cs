/*
 * Module occurrence with its students, leaders, teachers, guides and assignments; identity
 * combines Id, period slot, occurrence and academic year.
 */
using System.Collections.Generic;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;

namespace briviNex.Core.Models.Entities.YourCourse
{
    public class YourCourseModule : BaseEntity
    {
        /// <summary>
        /// For example, Id "M1", PeriodSlot "P1", Occurrence "A" and AcademicYear "Y" give
        /// "YourCourseModule-M1-P1-A-Y"; null parts become empty.
        /// </summary>
        public override string UniqueRef => GetType().Name + "-" + Id + "-" + PeriodSlot + "-" + Occurrence + "-" + AcademicYear;

        public string Id { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Occurrence
        /// </summary>
        public string Occurrence { get; set; }

        /// <summary>
        /// A decimal keeps fractional credits exact, whereas YourCourseModuleSearchResult holds
        /// Credits as an int.
        /// </summary>
        public decimal Credits { get; set; }

        public string AcademicYear { get; set; }

        public string PeriodSlot { get; set; }

        public string School { get; set; }

        public List<YourCourseStudent> Students { get; set; }

        public List<YourCoursePerson> ModuleLeaders { get; set; }
   
        public List<YourCourseDocument> ModuleGuide { get; set; }
    
        public List<YourCoursePerson> ModuleTeachers { get; set; }
        
        /// <summary>
        /// If true any workbooks for this module
        /// </summary>
        public bool ReassessmentsPublished { get; set; }

        public List<YourCourseAssignment> Assignments { get; set; }

        public bool Bookmarked { get; set; }

        public string CourseCode { get; set; }

        /// <summary>
        /// Same parts as the key but spaced and without the type name, for example "M1 - P1 - A -
        /// Y".
        /// </summary>
        public string ModuleCodeCombo => Id + " - " + PeriodSlot + " - " + Occurrence + " - " + AcademicYear;
    }
}
