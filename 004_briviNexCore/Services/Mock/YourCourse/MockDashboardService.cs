/*
 * Loads the base dashboard, then applies the shared cache's recorded additions and removals to its
 * courses, modules and students on every load.
 */
using System.Linq;
using System.Threading.Tasks;
using briviNex.Core.Models.General.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse;

namespace briviNex.Core.Services.Mock.YourCourse
{
    public class MockDashboardService : MockBaseService<YourCourseDashboard>, IDashboardService
    {
        public override async Task<YourCourseDashboard> LoadMockData()
        {
            var data = await MockDataHelper.GetMockDataSingle<YourCourseDashboard>(
                PrefixFilename("YourCourse.Dashboard.json"));

            data.Courses.AddRange(MockCache.AllCoursesAdded);
            // Removal runs after addition, so an item that was both added and removed ends up
            // absent; keys are lower-cased here, so entries in the removed lists must be lower
            // case to match.
            data.Courses.RemoveAll(x => MockCache.AllCoursesRemoved.Contains(x.Code.ToLower()));

            data.Modules.AddRange(MockCache.AllModulesAdded);
            // For example, Id "M1", Occurrence "A" and PeriodSlot "S2" give the key "m1-a-s2".
            data.Modules.RemoveAll(x => MockCache.AllModulesRemoved.Contains((x.Id + "-" + x.Occurrence + "-" + x.PeriodSlot).ToLower()));

            data.Students.AddRange(MockCache.AllStudentsAdded);
            data.Students.RemoveAll(x => MockCache.AllStudentsRemoved.Contains(x.Id.ToLower()));

            return data;
        }

        public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.dashboard";
    }
}
