/*
 * Student search hit keyed by type name and Id, whose Type reports Student for the search
 * interface.
 */
using System;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Models.General.YourCourse
{
    public class YourCourseStudentSearchResult : BaseEntity, IYourCourseSearchResult
    {
        public override string UniqueRef => GetType().Name + "-" + Id;
        public string Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public int AttendanceInYear { get; set; }
        public int AttendanceLastTwoWeeks { get; set; }
        /// <summary>
        /// Nullable, so a student can have no date here; YourCourseStudent keeps this value as a
        /// string.
        /// </summary>
        public DateTime? LastAttendanceDate { get; set; }
        public bool InBuilding { get; set; }

        public Enums.YourCourseSearchType Type => Enums.YourCourseSearchType.Student;

        /// <summary>
        /// Appends Id without escaping, the same way as YourCourseStudent.StudentImage.
        /// </summary>
        public string StudentImage
        {
            get { return "https://sam.university.example/toolkit/studentimage?id=" + Id; }
        }


    }
}
