/*
 * Kinds of day items, with Notice as the zero default; values follow declaration order.
 */
namespace briviNex.Core.Models
{
    public static partial class Enums
    {
        public enum YourDayItemType
        {
            Notice,
            Library,
            Today,
            Upcoming,
            Empty,
            Competition,
            AppUpdate
        }
    }
}
