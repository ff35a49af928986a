/*
 * Declares YourDayEntity in the YourDay entities namespace, with no members.
 */
namespace briviNex.Maui.Models.Entities.YourDay;

public class YourDayEntity
{
}
