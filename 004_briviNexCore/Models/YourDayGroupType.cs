/*
 * Groupings for day items, with Alerts as the zero default.
 */
namespace briviNex.Core.Models
{
    public static partial class Enums
    {
        public enum YourDayGroupType
        {
            Alerts,
            Today,
            Upcoming
        }
    }
}
