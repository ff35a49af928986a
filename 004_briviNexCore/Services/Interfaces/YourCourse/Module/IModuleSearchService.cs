/*
 * Module search service that takes a write-only Query and SearchByID flag.
 */
using briviNex.Core.Models.General.YourCourse;

namespace briviNex.Core.Services.Interfaces.YourCourse.Module
{
    public interface IModuleSearchService : IBaseService<YourCourseModuleSearchResult>
    {
        string Query { set; }
        bool SearchByID { set; }
    }
}
