/*
 * Timetable service bounded by its Start and End dates.
 */
using briviNex.Core.Models.General;
using System;

namespace briviNex.Core.Services.Interfaces
{
    public interface ITimetableService : IBaseService<Timetable>
    {
        DateTime Start { get; set; }
        DateTime End { get; set; }
    }
}
