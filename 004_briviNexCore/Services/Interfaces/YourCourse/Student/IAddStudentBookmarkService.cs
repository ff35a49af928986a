/*
 * Bookmarks a student given by a write-only StudentId.
 */
namespace briviNex.Core.Services.Interfaces.YourCourse.Student
{
    public interface IAddStudentBookmarkService : IBaseService<string>
    {
        string StudentId { set; }
    }
}
