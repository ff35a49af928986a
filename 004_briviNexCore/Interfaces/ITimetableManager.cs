/*
 * Timetable contracts: a delegate that is told to draw events, and a manager that fetches events
 * for a start-to-end date range with an optional refresh.
 */
using briviNex.Core.Models.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface ITimeTableDelegate
    {
        void DrawEvents();
    }

    public interface ITimetableManager : IBaseMultipleManager<TimetableEvent>
    {
        Task<IEnumerable<TimetableEvent>> GetData(DateTime startDate, DateTime endDate, bool refresh = false);
    }
}
