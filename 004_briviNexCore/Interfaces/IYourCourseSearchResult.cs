/*
 * Tags a search result with its kind: course, module or student.
 */
using static briviNex.Core.Models.Enums;

namespace briviNex.Core.Interfaces
{
    public interface IYourCourseSearchResult
    {
        YourCourseSearchType Type { get; }
    }
}
