/*
 * Wraps the AltBeacon library for iBeacon-style detection and advertising, and exposes it to
 * shared code through Xamarin.Forms DependencyService. The constructor sets up the beacon manager,
 * parser and transmitter only on API 18+ devices that have the BLE and location features.
 * Otherwise the manager stays null, and the Supported checks turn register and broadcast calls
 * into no-ops. Registered regions are kept in a dictionary, so they start either at once or later
 * in OnBeaconServiceConnect, whichever happens second. Enter, exit and ranging callbacks from the
 * library become RegionEvents that carry UUID, major and minor.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using AltBeaconOrg.BoundBeacon;
using Android.Util;
using Android.Bluetooth;
using Android.Bluetooth.LE;
using Android.Locations;
using Android.Runtime;
using briviNex.Core.Interfaces;
using System.Threading.Tasks;
using briviNex.Core.Helpers.Extensions;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using briviNex.Core.Helpers.BLE;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Helpers;
using Plugin.Permissions.Abstractions;

[assembly: Xamarin.Forms.Dependency(typeof(briviNex.Droid.Helpers.BLEHelper))]

namespace briviNex.Droid.Helpers
{
    /// <summary>
    /// Derives from Service so the library can use it as a beacon consumer. The Context members the
    /// library needs are overridden further down to use the application context.
    /// </summary>
    public class BLEHelper : Service, IBLEHelper, IBeaconConsumer, IMonitorNotifier, IRangeNotifier
    {
        private BeaconManager _manager;
        /// <summary>
        /// Keyed by the caller's region identifier. It is only filled when detection is supported,
        /// so unregister calls on an unsupported device find nothing and never reach the null
        /// manager.
        /// </summary>
        private Dictionary<string, Region> _regionsRegistered = new Dictionary<string, Region>();
        private BeaconTransmitter _beaconTransmitter;
        /// <summary>
        /// Set once the library's beacon service is connected. Before then, starting monitoring is
        /// deferred to OnBeaconServiceConnect.
        /// </summary>
        private bool _monitoringReady;

        public event EventHandler<BeaconRegionEventArgs> RegionEvents;

        /// <summary>
        /// Static because the nested BroadcastCallback, which holds no reference to this instance,
        /// updates it when advertising succeeds or fails.
        /// </summary>
        private static bool _isBroadcasting = false;

        public BLEHelper()
        {
            // Both checks gate all setup. When either fails, _manager and _beaconTransmitter stay
            // null.
            if (int.Parse(Build.VERSION.Sdk) >= 18 && BLEAvailable)
            {
                // Disable DHE as able to detect iBeacons and Eddystone beacons doesn't use this
                BeaconManager.AndroidLScanningDisabled = true;

                _manager = BeaconManager.GetInstanceForApplication(global::Android.App.Application.Context);
                var parser = new BeaconParser().SetBeaconLayout("m:2-3=0215,i:4-19,i:20-21,i:22-23,p:24-24");

                // M:2-3=0215: Check for iBeacon-esq header bytes (identifies this frame type for you)
                // i:4-19: Read 16 bytes starting at byte 4 and put them into the 1st identifier (UUID identifying the beacon)
                // i:20-21: Read 2 bytes starting at byte 20 and put them into the 2nd identifier (Major, i.e. group)
                // i:22-23: Read 2 bytes starting at byte 22 and put them into the 3rd identifier (Minor, i.e item)
                // p:24: Read 1 byte starting at byte 24 and put it into a "data field" (Power of signal), this is used for distance calculation

                _manager.BeaconParsers.Insert(0, parser);
                // Background mode uses the background timings, which are in milliseconds: each
                // 1100 ms scan is followed by a 200 ms pause. The foreground scans run back to
                // back with no pause.
                _manager.SetBackgroundMode(true);
                _manager.SetForegroundScanPeriod(1100);
                _manager.SetForegroundBetweenScanPeriod(0);
                _manager.SetBackgroundScanPeriod(1100);
                _manager.SetBackgroundBetweenScanPeriod(200);
                // Binding is asynchronous. The library calls OnBeaconServiceConnect once its
                // service is ready, and it binds through the BindService override below.
                _manager.Bind(this);

                BeaconTransmitter transmitter;
                // Advertising APIs may be missing on the device. The resulting NoSuchMethodError
                // leaves the transmitter null, which the broadcast methods treat as unsupported.
                try
                {
                    transmitter = new BeaconTransmitter(global::Android.App.Application.Context, parser);
                }
                catch (global::Java.Lang.NoSuchMethodError ex)
                {
                    transmitter = null;
                }

                _beaconTransmitter = transmitter;
            }
        }

        public Task UpdateConfigurationCheck()
        {
            // There is nothing to check on Android, so it returns an already-completed task.
            return Task.Delay(0);
        }

        /// <summary>
        /// Fire-and-forget: it returns before the location permission prompt is answered and does
        /// not report the outcome.
        /// </summary>
        public async void RequestPlatformAccess()
        {
            await PermissionsHelper.PermissionAllowed(Permission.Location, true).ConfigureAwait(true);
        }

        public BeaconManager Manager { get => _manager; set => _manager = value; }

        public bool IsAdvertisingBeacon { get => _isBroadcasting; }

        public void StartBroadcastBeacon(string uuid, int major, int minor)
        {
            if (BeaconBroadcastingSupported && _beaconTransmitter != null)
            {
                // Stops any current advertisement first, so a new call replaces the previous
                // beacon rather than adding a second one.
                _beaconTransmitter.StopAdvertising();

                // Android used this over GetDataFields()
                var dataFields = new List<Java.Lang.Long>();
                dataFields.Add(new Java.Lang.Long(0));

                var beacon = new Beacon.Builder()

                   // UUID
                   .SetId1(uuid)

                   // Major
                   .SetId2(major.ToString())

                   // Minor
                   .SetId3(minor.ToString())

                   // Manufacture code 76 is Apple
                   .SetManufacturer(76)

                   // Radio frequency
                   .SetTxPower(-59)

                   // Want to replicate iBeacon set dataFields
                   .SetDataFields(dataFields)

                   .Build();

                // Marked true before the start result is known. BroadcastCallback resets it to
                // false if starting fails.
                _isBroadcasting = true;

                // Start advertising
                _beaconTransmitter.StartAdvertising(beacon, new BroadcastCallback());
            }
        }

        public void StopBroadcastBeacon()
        {
            // Does nothing when the transmitter was never created, leaving the flag as it is.
            if (BeaconBroadcastingSupported && _beaconTransmitter != null)
            {
                _beaconTransmitter.StopAdvertising();
                _isBroadcasting = false;
            }
        }

        public void RegisterBeaconRegion(string uuid, string identifier)
        {
            if (BeaconDetectionSupported)
            {
                // Matches on UUID only, because major and minor are null. Any beacon with this
                // UUID is in the region, and enter and exit events report major and minor as 0.
                var region = new Region(identifier, Identifier.Parse(uuid), null, null);

                // Registering the same identifier again replaces its stored region.
                if (_regionsRegistered.ContainsKey(identifier))
                {
                    _regionsRegistered.Remove(identifier);
                }

                _regionsRegistered.Add(identifier, region);

                _manager.AddMonitorNotifier(this);
                _manager.AddRangeNotifier(this);

                // If the service is not yet connected, the region waits in the dictionary and
                // OnBeaconServiceConnect starts it.
                if (_monitoringReady)
                {
                    try
                    {
                        _manager.StartMonitoringBeaconsInRegion(region);
                        _manager.StartRangingBeaconsInRegion(region);
                    }
                    catch (RemoteException ex)
                    {
                        // Most likely due to device rotating and Android destroying the service.
                        // No consequences to user as monitoring and ranging will be resolved when service is refreshed.
                    }
                }
            }
        }

        public void UnregisterBeaconRegion(string identifier)
        {
            // Unknown identifiers are ignored.
            if (_regionsRegistered.ContainsKey(identifier))
            {
                var region = _regionsRegistered[identifier];
                try
                {
                    _manager.StopMonitoringBeaconsInRegion(region);
                    _manager.StopRangingBeaconsInRegion(region);
                }
                catch (RemoteException ex)
                {
                    // Most likely due to device rotating and Android destroying the service.
                    // No consequences to user as monitoring and ranging will be resolved when service is refreshed.
                }

                // The entry is removed even when stopping threw, so the region is not restarted on
                // the next service connect.
                _regionsRegistered.Remove(identifier);
            }
        }

        public void UnregisterAllBeaconRegions()
        {
            // Copies the keys first, because UnregisterBeaconRegion removes entries and changing a
            // Dictionary while enumerating it throws.
            foreach (var identifier in new List<string>(_regionsRegistered.Keys))
            {
                UnregisterBeaconRegion(identifier);
            }
        }

        public bool GetBluetoothOn
        {
            get
            {
                var bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
                // False when there is no Bluetooth adapter (null) as well as when the adapter is
                // off.
                return bluetoothAdapter?.IsEnabled == true;
            }
        }

        public bool GetLocationServicesOn
        {
            get
            {
                bool locationState = false;
                try
                {
                    LocationManager manager = (LocationManager)Android.App.Application.Context.GetSystemService(global::Android.Content.Context.LocationService);
                    // Checks only the GPS provider, so network-only location counts as off. Any
                    // Java exception also yields false.
                    locationState = manager.IsProviderEnabled(LocationManager.GpsProvider);
                }
                catch (Java.Lang.Exception ex)
                {
                }

                return locationState;
            }
        }

        /// <summary>
        /// Requires both the BLE and the location hardware features.
        /// </summary>
        public bool BLEAvailable => global::Android.App.Application.Context.PackageManager.HasSystemFeature("android.hardware.bluetooth_le") &&
                                global::Android.App.Application.Context.PackageManager.HasSystemFeature("android.hardware.location");

        /// <summary>
        /// Also requires the manager created in the constructor and the library's own availability
        /// check to pass.
        /// </summary>
        public bool BeaconDetectionSupported => int.Parse(Build.VERSION.Sdk) >= 18 && _manager != null && _manager.CheckAvailability();

        /// <summary>
        /// Advertising also needs API 21, the level where Android added BLE advertising.
        /// </summary>
        public bool BeaconBroadcastingSupported =>
            BeaconDetectionSupported &&
            int.Parse(Build.VERSION.Sdk) >= 21 &&
            global::Android.App.Application.Context.PackageManager.HasSystemFeature("android.hardware.bluetooth_le");

        public string OS => "Android";

        public string OSVersion => Android.OS.Build.VERSION.Release;

        /// <summary>
        /// For example, manufacturer Maker and model M1 give Maker-M1.
        /// </summary>
        public string Type => Build.Manufacturer + "-" + Build.Model;

        /// <summary>
        /// These Context members route to the global application context, which the library uses to
        /// bind its beacon service to this consumer.
        /// </summary>
        public override Context ApplicationContext => global::Android.App.Application.Context.ApplicationContext;

        public override bool BindService(Intent intent, IServiceConnection serviceConnection, [GeneratedEnum] Bind flags)
        {
            return global::Android.App.Application.Context.BindService(intent, serviceConnection, flags);
        }

        public override void UnbindService(IServiceConnection serviceConnection)
        {
            global::Android.App.Application.Context.UnbindService(serviceConnection);
        }

        public void OnBeaconServiceConnect()
        {
            // Marks the service ready, so later RegisterBeaconRegion calls start their regions at
            // once.
            _monitoringReady = true;

            _manager.AddMonitorNotifier(this);
            _manager.AddRangeNotifier(this);

            // Starts every region registered before the connection was ready. A failure on one
            // region is printed and the loop continues.
            foreach (var region in _regionsRegistered.Values)
            {
                try
                {
                    _manager.StartMonitoringBeaconsInRegion(region);
                    _manager.StartRangingBeaconsInRegion(region);
                }
                catch (RemoteException ex)
                {
                    ex.PrintStackTrace();
                }
            }
        }

        public void DidDetermineStateForRegion(int state, Region region)
        {
            // Only logs. State changes reach callers through DidEnterRegion and DidExitRegion.
            Console.WriteLine($"Region {region.Id1}, {region.Id2}, {region.Id3}, ({state})");
        }

        public void DidEnterRegion(Region region)
        {
            Console.WriteLine($"Region {region.Id1}, {region.Id2}, {region.Id3}");

            // Id2 and Id3 are null for regions built by RegisterBeaconRegion, so major and minor
            // are sent as 0.
            RegionEvents?.Invoke(this, new BeaconRegionEventArgs(region.Id1.ToString(), region.Id2?.ToInt() ?? 0, region.Id3?.ToInt() ?? 0, BeaconRegionEvent.Enter));
        }

        public void DidExitRegion(Region region)
        {
            Console.WriteLine($"Region {region.Id1}, {region.Id2}, {region.Id3}");

            RegionEvents?.Invoke(this, new BeaconRegionEventArgs(region.Id1.ToString(), region.Id2?.ToInt() ?? 0, region.Id3?.ToInt() ?? 0, BeaconRegionEvent.Exit));
        }

        public void DidRangeBeaconsInRegion(ICollection<Beacon> beacons, Region region)
        {
            Console.WriteLine($"Region {region.Id1}, {region.Id2}, {region.Id3}");

            // Raises one Ranging event per beacon seen in this scan, with that beacon's own major
            // and minor. An empty collection raises nothing.
            foreach (var beacon in beacons)
            {
                Console.WriteLine($"Region {beacon.Id1}, {beacon.Id2}, {beacon.Id3}");

                RegionEvents?.Invoke(this, new BeaconRegionEventArgs(beacon.Id1.ToString(), beacon.Id2?.ToInt() ?? 0, beacon.Id3?.ToInt() ?? 0, BeaconRegionEvent.Ranging));
            }
        }

        public override IBinder OnBind(Intent intent)
        {
            // Returns no binder, so nothing can bind to this service directly.
            return null;
        }

        /// <summary>
        /// Reports the asynchronous result of StartAdvertising through the shared static flag.
        /// </summary>
        private class BroadcastCallback : AdvertiseCallback
        {
            public override void OnStartSuccess(AdvertiseSettings settingsInEffect)
            {
                _isBroadcasting = true;
            }

            public override void OnStartFailure([GeneratedEnum] AdvertiseFailure errorCode)
            {
                _isBroadcasting = false;
            }
        }
    }
}
