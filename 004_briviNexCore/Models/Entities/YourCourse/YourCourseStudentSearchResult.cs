/*
 * Student with attendance counts, building presence, courses and a bookmark flag, keyed by type
 * name and Id.
 */
using System.Collections.Generic;
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Models.Entities.YourCourse
{
    public class YourCourseStudent : BaseEntity
    {
        public override string UniqueRef => GetType().Name + "-" + Id;

        public string Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public int AttendanceInYear { get; set; }
        public int AttendanceLastTwoWeeks { get; set; }
        /// <summary>
        /// Kept as a string here, unlike the DateTime? on YourCourseStudentSearchResult.
        /// </summary>
        public string LastAttendanceDate { get; set; }

        public bool InBuilding { get; set; }

        public List<YourCourseCourse> Courses { get; set; }

        public bool Bookmarked { get; set; }

        /// <summary>
        /// Appends Id to a fixed address without escaping; a null Id gives an address ending in
        /// "id=".
        /// </summary>
        public string StudentImage
        {               
            get{return "https://sam.university.example/toolkit/studentimage?id=" + Id;}
            }
    }
}
