/*
 * Student detail service keyed by a write-only StudentId.
 */
using briviNex.Core.Models.Entities.YourCourse;

namespace briviNex.Core.Services.Interfaces.YourCourse.Student
{
    public interface IStudentDetailService : IBaseService<YourCourseStudent>
    {
        string StudentId { set; }
    }
}
