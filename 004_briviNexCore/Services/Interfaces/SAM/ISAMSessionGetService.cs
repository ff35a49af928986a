/*
 * Service that returns student attendances for the session given in SessionRef.
 */
using briviNex.Core.Models.Entities.SAM;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces.SAM
{
    public interface ISAMSessionGetService : IBaseService<List<StudentAttendance>>
    {
        string SessionRef { get; set; }
    }
}
