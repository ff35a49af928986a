/*
 * Course modules service keyed by CourseCode, the only readable course code among these course
 * services.
 */
using briviNex.Core.Models.Entities.YourCourse;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces.YourCourse.Course
{
    public interface ICourseModulesService : IBaseService<List<YourCourseCourse>>
    {
        string CourseCode { get; set; }
    }
}
