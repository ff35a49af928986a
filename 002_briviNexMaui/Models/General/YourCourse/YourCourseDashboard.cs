/*
 * Declares YourCourseDashboard, a general YourCourse model with no members.
 */
namespace briviNex.Maui.Models.General.YourCourse;

public class YourCourseDashboard
{
}
