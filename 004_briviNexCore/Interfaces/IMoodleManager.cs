/*
 * Course list manager with refreshable list and single-course fetches, where GetCourse takes an
 * existing course object, plus a call to go to an app download.
 */
using briviNex.Core.Models.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface IMoodleManager : IBaseMultipleManager<MoodleCourse>
    {
        Task<IEnumerable<MoodleCourse>> GetCourses(bool refresh = false);
        Task<MoodleCourse> GetCourse(MoodleCourse course, bool refresh = false);

        void GoToAppDownload();

    }
}
