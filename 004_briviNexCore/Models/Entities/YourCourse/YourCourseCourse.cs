/*
 * Course entity with programme leaders, guide documents, a bookmark flag and select-list options.
 */
using System.Collections.Generic;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;

namespace briviNex.Core.Models.Entities.YourCourse
{
    public class YourCourseCourse : BaseEntity
    {
        /// <summary>
        /// AcademicYear is not part of the key, so the same Code in different years compares equal,
        /// for example "YourCourseCourse-C1".
        /// </summary>
        public override string UniqueRef => GetType().Name + "-" + Code;

        public string Code { get; set; }

        public string AcademicYear { get; set; }

        public string Title { get; set; }

        public string Faculty { get; set; }

        public List<YourCoursePerson> ProgrammeLeader { get; set; }

        public List<YourCourseDocument> CourseGuide { get; set; }

        public bool Bookmarked { get; set; }

        public List<SelectListItem> YearOptions { get; set; }
        public List<SelectListItem> AttendanceModeOptions { get; set; }
        public List<SelectListItem> OccurrencesOptions { get; set; }
    }
}
