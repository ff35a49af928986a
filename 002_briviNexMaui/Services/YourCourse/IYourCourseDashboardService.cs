/*
 * Fetches the dashboard wrapped in RequestProviderResult, with fromCache defaulting to true.
 */
using briviNex.Maui.Models.Entities;
using briviNex.Maui.Models.General.YourCourse;

namespace briviNex.Maui.Services.YourCourse;
public interface IYourCourseDashboardService
{
    Task<RequestProviderResult<YourCourseDashboard>> GetDashboard(bool fromCache = true);
}
