/*
 * Carries one beacon region event to its handlers: the beacon's UUID, major and minor numbers and
 * the kind of event, all set once by the constructor and exposed through read-only properties.
 */
using static briviNex.Core.Models.Enums;

namespace briviNex.Core.Helpers.BLE
{
    public class BeaconRegionEventArgs
    {
        private string _uuid;
        private int _major;
        private int _minor;
        private BeaconRegionEvent _type;

        public BeaconRegionEventArgs(string uuid, int major, int minor, BeaconRegionEvent type)
        {
            _uuid = uuid;
            _major = major;
            _minor = minor;
            _type = type;
        }

        public string UUID => _uuid;
        public int Major => _major;
        public int Minor => _minor;
        public BeaconRegionEvent EventType => _type;
    }
}
