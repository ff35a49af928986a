/*
 * Course search service that takes a write-only Query and SearchByID flag and returns course
 * search results.
 */
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Models.General.YourCourse;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces.YourCourse.Course
{
    public interface ICourseSearchService : IBaseService<List<YourCourseCourseSearchResult>>
    {
        string Query { set; }
        bool SearchByID { set; }
    }
}
