/*
 * Beacon region event kinds, with Enter as the default value of zero.
 */
namespace briviNex.Core.Models
{
    public static partial class Enums
    {
        public enum BeaconRegionEvent
        {
            Enter,
            Exit,
            Ranging,
        }
    }
}
