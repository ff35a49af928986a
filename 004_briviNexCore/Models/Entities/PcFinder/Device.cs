/*
 * Free and total counts for one device type in a zone.
 */
namespace briviNex.Core.Models.Entities.PcFinder
{
    public class Device
    {
        public int Available { get; set; }
        public DeviceType DeviceType { get; set; }
        public int Total { get; set; }
    }
}
