/*
 * Student search service that takes a write-only Query.
 */
using briviNex.Core.Models.General.YourCourse;

namespace briviNex.Core.Services.Interfaces.YourCourse.Student
{
    public interface IStudentSearchService : IBaseService<YourCourseStudentSearchResult>
    {
        string Query { set; }
    }
}
