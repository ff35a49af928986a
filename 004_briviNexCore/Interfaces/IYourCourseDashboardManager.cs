/*
 * Binds IBaseSingleManager to YourCourseDashboard and adds no other members.
 */
using briviNex.Core.Models.General.YourCourse;

namespace briviNex.Core.Interfaces
{
    public interface IYourCourseDashboardManager : IBaseSingleManager<YourCourseDashboard>
    {
    }
}
