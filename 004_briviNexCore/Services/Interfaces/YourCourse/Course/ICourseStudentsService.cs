/*
 * Course students service whose inputs are all write-only strings: CourseCode plus year,
 * attendance mode and occurrences filters.
 */
using briviNex.Core.Models.Entities.YourCourse;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces.YourCourse.Course
{
    public interface ICourseStudentsService : IBaseService<List<YourCourseStudent>>
    {
        string CourseCode { set; }

        string Year { set; }
        string AttendanceMode { set; }
        string Occurrences { set; }
    }
}
