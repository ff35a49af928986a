/*
 * Course operations keyed by course code: bookmark changes, reading details, modules and students,
 * and query search. The reads default fromCache to true. Bookmark changes and search take no cache
 * flag, and searchById has no default.
 */
using briviNex.Maui.Models.Entities;
using briviNex.Maui.Models.Entities.YourCourse;
using briviNex.Maui.Models.General.YourCourse;

namespace briviNex.Maui.Services.YourCourse;
public interface IYourCourseCourseService
{
    Task<RequestProviderResult<YourCourseCourse>> AddCourseBookmark(string courseCode);
    Task<RequestProviderResult> RemoveCourseBookmark(string courseCode);
    Task<RequestProviderResult<YourCourseCourse>> GetCourseDetail(string courseCode, bool fromCache = true);
    Task<RequestProviderResult<List<YourCourseModule>>> GetCourseModules(string courseCode, bool fromCache = true);
    Task<RequestProviderResult<List<YourCourseCourseSearchResult>>> GetCourseSearch(string query, bool searchById);
    /// <summary>
    /// Year, attendance mode and occurrences are all plain strings in this order, so swapping two
    /// of them still compiles.
    /// </summary>
    Task<RequestProviderResult<List<YourCourseStudent>>> GetCourseStudents(string courseCode, string year, string attendanceMode, string occurrences, bool fromCache = true);
}
