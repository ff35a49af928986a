/*
 * Attendance session manager: it lists sessions, loads and updates student attendances by session
 * reference, marks every attendance in a session with one state, and gathers changed attendances
 * for a void submit.
 */
using briviNex.Core.Models.Entities.SAM;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface ISAMSessionManager : IBaseMultipleManager<SAMSession>
    {
        bool CacheExpired(SAMSession data);

        /// <summary>
        /// A GetData() call with no arguments binds to the inherited parameterless overload, not
        /// this one.
        /// </summary>
        Task<IEnumerable<SAMSession>> GetData(bool refresh = false);
        Task<IEnumerable<StudentAttendance>> GetSessionAttendancesAsync(string reference, bool refresh = false);
        Task UpdateAttendance(StudentAttendance attendance);
        Task UpdateStudentAttendance(string sessionRef, string studentId, string attendanceStatus);
        Task<IEnumerable<StudentAttendance>> MarkAll(string sessionRef, string attendanceState);
        Task<IEnumerable<StudentAttendance>> GetStudentAttendancesChanged();
        void SubmitAttendances();
    }
}
