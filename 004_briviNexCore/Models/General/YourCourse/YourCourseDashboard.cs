using System.Collections.Generic;

using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.YourCourse;

namespace briviNex.Core.Models.General.YourCourse
{
    /// <summary>
    /// Representation of the API response
    /// </summary>
    public class YourCourseDashboard : BaseEntity
    {
        /// <summary>
        /// The user sttettings
        /// </summary>
        public YourCourseSettings Settings { get; set; }

        /// <summary>
        /// List of courses
        /// </summary>
        public List<YourCourseCourse> Courses { get; set; }

        /// <summary>
        /// List of modules
        /// </summary>
        public List<YourCourseModule> Modules { get; set; }

        /// <summary>
        /// List of students
        /// </summary>
        public List<YourCourseStudent> Students { get; set; }
    }
}
