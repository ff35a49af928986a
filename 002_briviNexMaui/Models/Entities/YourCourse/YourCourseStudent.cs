/*
 * Declares YourCourseStudent among the YourCourse entities; it has no members.
 */
namespace briviNex.Maui.Models.Entities.YourCourse;

public class YourCourseStudent
{
}
