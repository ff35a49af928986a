/*
 * Fetches one timetable between a start and an end DateTime, with a fromCache flag, wrapped in
 * RequestProviderResult.
 */
using briviNex.Maui.Models.Entities;
using briviNex.Maui.Models.Entities.TimeTable;

namespace briviNex.Maui.Services.TimeTable;
public interface ITimeTableService
{
    Task<RequestProviderResult<TimetableEntity>> GetDataAsync(bool fromCache, DateTime startDate, DateTime endDate);
}
