/*
 * Contract for beacon work: request platform access, rerun configuration checks, reset the cache,
 * and start or stop broadcasting for a session reference, with read-only status flags for
 * broadcasting, support and Bluetooth.
 */
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface IBLEBeaconManager
    {
        void RequestPlatformAccess();
        Task ResetCache();
        void UpdateBLERegionForDetecting();
        void StartBroadcastBLEBeacon(string sessionRef);
        void StopBroadcastingBLEBeacon();
        Task UpdateConfigurationChecks();

        bool IsBroadcastingBLEBeacon { get; }
        bool IsBLEBroadcastingAvaialble { get; }
        bool BLESupported { get; }
        bool BluetoothOn { get; }
    }
}
