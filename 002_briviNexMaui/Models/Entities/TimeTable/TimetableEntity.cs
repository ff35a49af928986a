/*
 * Declares TimetableEntity in the timetable entities namespace, with no members.
 */
namespace briviNex.Maui.Models.Entities.TimeTable;

public class TimetableEntity
{
}
