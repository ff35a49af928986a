/*
 * Removes a course bookmark given by a write-only CourseCode.
 */
namespace briviNex.Core.Services.Interfaces.YourCourse.Course
{
    public interface IRemoveCourseBookmarkService : IBaseService<string>
    {
        string CourseCode { set; }
    }
}
