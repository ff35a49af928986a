/*
 * Navigation targets, with MapsPage as the zero default value.
 */
namespace briviNex.Core.Models
{
    public static partial class Enums
    {
        public enum NavigationType
        {
            MapsPage,
            FMHelpdeskList
        }
    }
}
