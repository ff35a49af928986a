/*
 * Coordinates BLE beacon detection and broadcasting for attendance recording. Region UUIDs come
 * from a background service and reach UpdateRegionAsync, which re-registers them with the platform
 * BLE helper. When the helper raises RegionEvents for a beacon with non-zero major and minor, a
 * post service is queued unless BeaconSeenLog still holds an unexpired entry for it.
 * BeaconSubmitted then stores the server's expiry and schedules a notification for each session
 * not yet in the session log. Broadcasting starts by queuing a session beacon service, whose
 * result starts advertising in BroadcastBeacon. Logout unregisters regions and clears both logs.
 */
using System;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Services.Interfaces;
using briviNex.Core.Services.Interfaces.SAM;
using Xamarin.Forms;
using briviNex.Core.Constants;
using briviNex.Core.Models.General;
using System.Threading.Tasks;
using System.Linq;
using briviNex.Core.Helpers.BLE;
using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Models;
using Newtonsoft.Json;

namespace briviNex.Core.Management
{
    public class BLEBeaconManager : IBLEBeaconManager
    {
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly ICacheManager _cacheManager;
        /// <summary>
        /// Obtained from Xamarin DependencyService rather than the constructor, so each platform
        /// supplies its own BLE implementation.
        /// </summary>
        private readonly IBLEHelper _bleHelper;
        private readonly INotificationManager _notificationManager;

        /// <summary>
        /// Sent with this instance as sender whenever advertising is stopped, and one second after
        /// advertising is started. Subscribers can then read IsBroadcastingBLEBeacon.
        /// </summary>
        public const string AdvertisingBeaconChangedMessage = "SAMSessionManager.AdvertisingBeacon";

        public BLEBeaconManager(
            IConcurrencyQueue serviceQueue,
            ICacheManager cacheManager,
            INotificationManager notificationManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;
            _bleHelper = DependencyService.Get<IBLEHelper>();
            _notificationManager = notificationManager;

            // Region detections from the platform helper enter this class only through this
            // handler.
            _bleHelper.RegionEvents += RegionEvents;
            
            MessagingCenter.Subscribe<ServiceResultMessage<System.Collections.Generic.List<string>>>(this, ServiceMessages.SAMSessionBeaconUUIDsService, UpdateRegionAsync);

            MessagingCenter.Subscribe<ServiceResultMessage<SAMBeacon>>(this, ServiceMessages.SAMSessionBeaconService, BroadcastBeacon);
            MessagingCenter.Subscribe<ServiceResultMessage<SAMBeaconRegistrationRepsonse>>(this, ServiceMessages.SAMPostBeaconService, BeaconSubmitted);

            // Logout runs for every LogInOutMessage, because the handler never inspects the
            // message contents.
            MessagingCenter.Subscribe<Models.Messages.LogInOutMessage>(this, "LogInOut", Logout);
        }

        private async void Logout(Models.Messages.LogInOutMessage obj)
        {
            // Resets the stored last-updated configuration time to DateTime.MinValue.
            AppSettings.SAMLastUpdatedDeviceConfiguration = default(DateTime);
            _bleHelper.UnregisterAllBeaconRegions();
            await ResetCache();
        }

        /// <summary>
        /// Clears both the beacon-seen log and the session-handled log. Earlier suppression entries
        /// and notified sessions are then no longer remembered.
        /// </summary>
        public async Task ResetCache()
        {
            var log = await BeaconSeenLog.Log();
            await log.ClearCache();

            var sessionLog = await SAMSessionHandled.Log();
            await sessionLog.ClearCache();
        }

        public void UpdateBLERegionForDetecting()
        {
            // Resolves an ISAMGetBeaconUuidsService and queues it on the background caching queue.
            // Its result comes back to UpdateRegionAsync.
            using (var scope = AppContainer.Container.BeginLifetimeScope())
            {
                var service = scope.Resolve<ISAMGetBeaconUuidsService>();
                _serviceQueue.QueueBackgroundCachingService(service);
            }
        }

        public void StartBroadcastBLEBeacon(string sessionRef)
        {
            // Stopping first also sends AdvertisingBeaconChangedMessage, so at most one beacon is
            // advertised. The new beacon starts only when the session beacon service result
            // reaches BroadcastBeacon.
            StopBroadcastingBLEBeacon();

            using (var scope = AppContainer.Container.BeginLifetimeScope())
            {
                var service = scope.Resolve<ISAMGetSessionBeaconService>();
                service.SessionRef = sessionRef;
                // Uses the non-caching foreground queue. The result is delivered on the
                // SAMSessionBeaconService message.
                _serviceQueue.QueueForegroundNoneCachingService(service);
            }
        }

        public void StopBroadcastingBLEBeacon()
        {
            this._bleHelper.StopBroadcastBeacon();
            MessagingCenter.Send(this, AdvertisingBeaconChangedMessage);
        }

        public Task UpdateConfigurationChecks() => _bleHelper.UpdateConfigurationCheck();

        public bool IsBroadcastingBLEBeacon => _bleHelper.IsAdvertisingBeacon;
        /// <summary>
        /// Broadcasting counts as available only when the device supports beacon broadcasting and
        /// Bluetooth is on.
        /// </summary>
        public bool IsBLEBroadcastingAvaialble => _bleHelper.BeaconBroadcastingSupported && _bleHelper.GetBluetoothOn;
        public void RequestPlatformAccess() => this._bleHelper.RequestPlatformAccess();

        public bool BLESupported => this._bleHelper.BLEAvailable;
        public bool BluetoothOn => this._bleHelper.GetBluetoothOn;

        #region Message Subscribers       
        /// <summary>
        /// Update the UUIDs for detecting beacons
        /// </summary>
        /// <param name="obj">Service Result Message</param>
        private async void UpdateRegionAsync(ServiceResultMessage<System.Collections.Generic.List<string>> obj)
        {
            if (!obj.HasError)
            {
                // all registered regions are removed each time this message arrives
                _bleHelper.UnregisterAllBeaconRegions();

                // After the unregister above, an empty list leaves no regions registered and the
                // cache untouched.
                if (!obj.Data.Any()) return;

                var update = obj.Data.Select(x => new SAMBeaconUuid() { UUID = x }).ToList();

                // The cache is synchronised with the new UUID list before each UUID is registered
                // as a region keyed by its UniqueRef.
                await _cacheManager.SynchroniseCacheItems(update);
                foreach (var beacon in update)
                {
                    _bleHelper.RegisterBeaconRegion(beacon.UUID, beacon.UniqueRef);
                }
            }
        }

        /// <summary>
        /// Receive info of a beacon for broadcasting.
        /// </summary>
        /// <param name="obj">Service Message with beacon</param>
        private async void BroadcastBeacon(ServiceResultMessage<SAMBeacon> obj)
        {
            if (!obj.HasError)
            {
                var beacon = obj.Data;
                _bleHelper.StartBroadcastBeacon(beacon.UUID, beacon.Major, beacon.Minor);
                await Task.Delay(1000);
                MessagingCenter.Send(this, AdvertisingBeaconChangedMessage);
            }
        }

        /// <summary>
        /// Received a beacon recording event
        /// </summary>
        /// <param name="obj"></param>
        private async void BeaconSubmitted(ServiceResultMessage<SAMBeaconRegistrationRepsonse> obj)
        {
            // The log is fetched before the error check because the error branch clears it.
            var log = await BeaconSeenLog.Log();
            if (!obj.HasError)
            {
                var service = obj.Service as ISAMPostBeaconService;
                // Uses the same "UUID,Major,Minor" key format as RegionEvents, for example
                // "uuid,100,7". The server expiry therefore lands on the entry written when the
                // beacon was detected.
                var beaconString = $"{service.BeaconInfo.UUID},{service.BeaconInfo.Major},{service.BeaconInfo.Minor}";
                // ExpiryTime must match "dd/MM/yyyy HH:mm" exactly, or ParseExact throws. Nothing
                // awaits this async void handler, so the exception reaches no caller.
                var expire = DateTime.ParseExact(obj.Data.ExpiryTime, "dd/MM/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                await log.Add(beaconString, expire);

                // Log attendance recording for sessions
                var sessionLog = await SAMSessionHandled.Log();
                // A notification needs both a non-blank session name and a non-blank session ref,
                // and the session must not be in the handled log yet.
                if (!string.IsNullOrWhiteSpace(obj.Data.SessionName) && !string.IsNullOrWhiteSpace(obj.Data.SessionRef) && !sessionLog.HasNotified(obj.Data.SessionRef))
                {
                    // Recording the session before notifying means a later submission for the same
                    // session ref does not notify again while the log holds it.
                    await sessionLog.Add(obj.Data.SessionRef, DateTime.Now);

                    // Local Notification of success.
                    var notification = new Models.General.Notification()
                    {
                        Title = "Attendance Monitoring",
                        Body = "Attendance Recorded for " + obj.Data.SessionName,
                        NotificationId = obj.Data.SessionRef.GetHashCode(),
                        NotifyTime = DateTime.Now.AddSeconds(3)
                    };

                    _notificationManager.ScheduleNotification(notification, false);
                }
            }
            else
            {
                // On failure the whole seen-log is cleared, which also drops the five-minute
                // entries written in RegionEvents.
                await log.ClearCache();
            }
        }
        #endregion Message Subscribers

        #region Beacon Region Monitoring
        private async void RegionEvents(object sender, BeaconRegionEventArgs e)
        {
            var log = await BeaconSeenLog.Log();

            // Beacons whose major or minor is zero are ignored.
            if (e.Major != 0 && e.Minor != 0)
            {
                var beaconString = $"{e.UUID},{e.Major},{e.Minor}";

                var lastSeen = log.Expires(beaconString);
                // The log stores an expiry time, so a positive difference means that time has
                // passed. For an entry expiring at 12:05, an event at 12:03 gives dif = -2 and
                // nothing is posted. An event at 12:06 gives dif = 1 and queues a post.
                var dif = (DateTime.Now - lastSeen).TotalMinutes;
                if (lastSeen == default(DateTime) || dif > 0)
                {
                    var service = AppContainer.Container.Resolve<ISAMPostBeaconService>();
                    service.BeaconInfo = new Models.General.SAMBeacon()
                    {
                        UUID = e.UUID,
                        Major = e.Major,
                        Minor = e.Minor
                    };
                    _serviceQueue.QueueBackgroundNoneCachingService(service);
                    // A provisional five-minute expiry is written at once, so repeated region
                    // events in that window do not queue duplicate posts. BeaconSubmitted later
                    // adds the server's expiry under the same key.
                    var expire = DateTime.Now.AddMinutes(5);
                    await log.Add(beaconString, expire);
                }
            }
        }
        #endregion Beacon Region Monitoring
    }
}
