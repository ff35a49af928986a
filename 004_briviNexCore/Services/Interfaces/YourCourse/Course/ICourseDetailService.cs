/*
 * Course detail service keyed by a write-only CourseCode.
 */
using briviNex.Core.Models.Entities.YourCourse;

namespace briviNex.Core.Services.Interfaces.YourCourse.Course
{
    public interface ICourseDetailService : IBaseService<YourCourseCourse>
    {
        string CourseCode { set; }
    }
}
