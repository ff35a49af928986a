/*
 * Removes a student bookmark given by a write-only StudentId.
 */
namespace briviNex.Core.Services.Interfaces.YourCourse.Student
{
    public interface IRemoveStudentBookmarkService : IBaseService<string>
    {
        string StudentId { set; }
    }
}
