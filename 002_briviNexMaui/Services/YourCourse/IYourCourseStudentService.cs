/*
 * Student operations by student id: reading details, query search, and adding or removing a
 * bookmark. Both reads default fromCache to true. Adding returns the student, while removing
 * returns the non-generic RequestProviderResult.
 */
using briviNex.Maui.Models.Entities;
using briviNex.Maui.Models.Entities.YourCourse;
using briviNex.Maui.Models.General.YourCourse;

namespace briviNex.Maui.Services.YourCourse;
public interface IYourCourseStudentService
{
    Task<RequestProviderResult<YourCourseStudent>> GetStudentDetail(string studentId, bool fromCache = true);
    Task<RequestProviderResult<List<YourCourseStudentSearchResult>>> GetStudentSearch(string query, bool fromCache = true);
    Task<RequestProviderResult<YourCourseStudent>> AddStudentBookmark(string studentId);
    Task<RequestProviderResult> RemoveStudentBookmark(string studentId);
}
