/*
 * Kinds of YourCourse search result, with Course as the zero default.
 */
namespace briviNex.Core.Models
{
    public static partial class Enums
    {
        public enum YourCourseSearchType
        {
            Course,
            Module,
            Student
        }
    }
}
