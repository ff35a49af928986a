/*
 * Internal course manager: it fetches a course and its modules, and loads students, toggles
 * bookmarks and searches through void calls, with separate refreshing flags for bookmarks,
 * modules, students and search.
 */
using briviNex.Core.Models.Entities.YourCourse;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    internal interface IYourCourseCourseManager : IBaseSingleManager<YourCourseCourse>
    {
        bool IsBookmarkRefreshing { get; }
        bool IsModulesRefreshing { get; }
        bool IsStudentsRefreshing { get; }
        bool IsSearchRefreshing { get; }

        Task<YourCourseCourse> GetCourse(YourCourseCourse course, bool refresh = false);
        Task<List<YourCourseModule>> GetModules(YourCourseCourse course, bool refresh = false);
        /// <summary>
        /// Students are filtered by year, occurrences and attendance mode, each passed as a string.
        /// </summary>
        void GetStudents(YourCourseCourse course, string year, string occurrences, string attendanceMode);
        void AddRemoveBookmark(YourCourseCourse module);
        void Search(string query, bool searchByID);
    }
}
