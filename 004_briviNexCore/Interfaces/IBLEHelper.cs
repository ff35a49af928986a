/*
 * Platform-facing beacon contract that raises RegionEvents with BeaconRegionEventArgs, broadcasts
 * a beacon given a uuid, major and minor, and reports device capabilities and OS details.
 */
using briviNex.Core.Helpers.BLE;
using System;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface IBLEHelper
    {
        event EventHandler<BeaconRegionEventArgs> RegionEvents;

        Task UpdateConfigurationCheck();
        void RequestPlatformAccess();

        bool IsAdvertisingBeacon { get; }

        void StartBroadcastBeacon(string uuid, int major, int minor);
        void StopBroadcastBeacon();
        /// <summary>
        /// Regions are registered under an identifier, which is the only value
        /// UnregisterBeaconRegion takes to remove one.
        /// </summary>
        void RegisterBeaconRegion(string uuid, string identifier);
        void UnregisterBeaconRegion(string identifier);
        void UnregisterAllBeaconRegions();

        bool GetBluetoothOn { get; }
        bool GetLocationServicesOn { get; }
        bool BLEAvailable { get; }
        bool BeaconDetectionSupported { get; }
        bool BeaconBroadcastingSupported { get; }
        string OS { get; }
        string OSVersion { get; }
        string Type { get; }
    }
}
