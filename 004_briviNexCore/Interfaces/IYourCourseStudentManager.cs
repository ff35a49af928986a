/*
 * Internal student manager: a refreshable student fetch, void bookmark toggling and query search,
 * with refreshing flags for bookmark and search work.
 */
using briviNex.Core.Models.Entities.YourCourse;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    internal interface IYourCourseStudentManager : IBaseSingleManager<YourCourseStudent>
    {
        bool IsBookmarkRefreshing { get; }
        bool IsSearchRefreshing { get; }

        Task<YourCourseStudent> GetStudent(YourCourseStudent student, bool refresh = false);
        void AddRemoveBookmark(YourCourseStudent student);
        void Search(string query);
    }
}
