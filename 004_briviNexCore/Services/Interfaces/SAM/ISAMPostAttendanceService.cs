/*
 * Attendance post service: Unsubmitted is set as input, while UnsubmittedData is read-only and
 * yields UnsubmittedAttendance records.
 */
using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Models.General;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces.SAM
{
    public interface ISAMPostAttendancesService : IBaseService<List<StudentAttendance>>
    {
        IEnumerable<StudentAttendance> Unsubmitted { get; set; }
        IEnumerable<UnsubmittedAttendance> UnsubmittedData { get; }
    }
}
