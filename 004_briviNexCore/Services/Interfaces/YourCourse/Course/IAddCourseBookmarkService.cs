/*
 * Bookmarks a course given by a write-only CourseCode.
 */
namespace briviNex.Core.Services.Interfaces.YourCourse.Course
{
    public interface IAddCourseBookmarkService : IBaseService<string>
    {
        string CourseCode { set; }
    }
}
