using System;
using System.Threading.Tasks;
using briviNex.Core.Helpers.BLE;
using briviNex.Core.Interfaces;
using Xamarin.Forms;

namespace briviNex.Tests
{
    /// <summary>
    /// The platform services Forms.Init registers on Android, as a phone with no Bluetooth and no notifications would
    /// answer them, for tests that start the app without the Android project.
    /// </summary>
    public class TestPhone : IBLEHelper, ILocalNotifications, IPushNotificationRegistration
    {
        public static void Register()
        {
            DependencyService.Register<TestPhone>();
        }

        public event EventHandler<BeaconRegionEventArgs> RegionEvents;

        public Task UpdateConfigurationCheck() => Task.CompletedTask;
        public void RequestPlatformAccess() { }
        public bool IsAdvertisingBeacon => false;
        public void StartBroadcastBeacon(string uuid, int major, int minor) { }
        public void StopBroadcastBeacon() { }
        public void RegisterBeaconRegion(string uuid, string identifier) { }
        public void UnregisterBeaconRegion(string identifier) { }
        public void UnregisterAllBeaconRegions() { }
        public bool GetBluetoothOn => false;
        public bool GetLocationServicesOn => false;
        public bool BLEAvailable => false;
        public bool BeaconDetectionSupported => false;
        public bool BeaconBroadcastingSupported => false;
        public string OS => "Android";
        public string OSVersion => "10";
        public string Type => "Phone";

        public void Show(string title, string body, int id = 0, string entityType = null, string entityId = null) { }
        public void Show(string title, string body, int id, DateTime notifyTime, string entityType = null, string entityId = null) { }
        public void Cancel(int id) { }

        public Task RequestNewRegistration() => Task.CompletedTask;
    }
}
