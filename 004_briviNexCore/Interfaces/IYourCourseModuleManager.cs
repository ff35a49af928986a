/*
 * Internal module manager that mirrors the course manager: a refreshable module fetch, void
 * student loading, bookmark toggling and search, with refreshing flags for bookmarks, students and
 * search.
 */
using briviNex.Core.Models.Entities.YourCourse;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    internal interface IYourCourseModuleManager : IBaseSingleManager<YourCourseModule>
    {
        bool IsBookmarkRefreshing { get; }
        bool IsStudentsRefreshing { get; }
        bool IsSearchRefreshing { get; }

        Task<YourCourseModule> GetModule(YourCourseModule module, bool refresh = false);
        void GetStudents(YourCourseModule module);
        void AddRemoveBookmark(YourCourseModule module);
        void Search(string query, bool searchByID);
    }
}
