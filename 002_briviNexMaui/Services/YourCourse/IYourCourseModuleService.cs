/*
 * Module operations name a module by three strings together, moduleId, occurrence and periodSlot.
 * Search takes a query instead. Reads and search default fromCache to true, while bookmark changes
 * take no flag. Adding a bookmark returns the module; removing one returns the non-generic result.
 */
using briviNex.Maui.Models.Entities;
using briviNex.Maui.Models.Entities.YourCourse;
using briviNex.Maui.Models.General.YourCourse;

namespace briviNex.Maui.Services.YourCourse;
public interface IYourCourseModuleService
{
    Task<RequestProviderResult<YourCourseModule>> GetModuleDetail(string moduleId, string occurrence, string periodSlot, bool fromCache = true);
    Task<RequestProviderResult<List<YourCourseStudent>>> GetModuleStudents(string moduleId, string occurrence, string periodSlot, bool fromCache = true);
    Task<RequestProviderResult<List<YourCourseModuleSearchResult>>> GetModuleSearch(string query, bool searchById, bool fromCache = true);
    Task<RequestProviderResult<YourCourseModule>> AddModuleBookmark(string moduleId, string occurrence, string periodSlot);
    Task<RequestProviderResult> RemoveModuleBookmark(string moduleId, string occurrence, string periodSlot);
}
