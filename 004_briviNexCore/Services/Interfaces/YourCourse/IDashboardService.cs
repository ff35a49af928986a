/*
 * Binds IBaseService to YourCourseDashboard and adds no members of its own.
 */
using briviNex.Core.Models.General.YourCourse;

namespace briviNex.Core.Services.Interfaces.YourCourse
{
    public interface IDashboardService : IBaseService<YourCourseDashboard>
    {
    }
}
