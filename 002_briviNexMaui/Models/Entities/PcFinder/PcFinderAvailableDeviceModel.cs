/*
 * Device kinds, where Unknown is zero and so the default for unset values.
 */
namespace briviNex.Maui.Models.Entities.PcFinder;

public enum DeviceType
{
    Unknown,
    Windows,
    Mac,
    Laptop,
    MacBook
}
