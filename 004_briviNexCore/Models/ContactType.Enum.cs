/*
 * Contact categories numbered from 1, so the default value 0 matches no member.
 */
namespace briviNex.Core.Models
{
    public static partial class Enums
    {
        public enum ContactType
        {
            Personal = 1,
            Faculty = 2,
            General = 3
        }
    }
}
