/*
 * Runs the Android project's helpers in-process. Forms start-up must register each platform helper
 * that core resolves through DependencyService. A scheduled local notification must be written out
 * at its time unless it was cancelled first. A beacon reported by the radio must reach the beacon
 * manager, and its sighting must end up in the seen log. Ranged beacons are built from the
 * binding's types with no Java object behind them, overriding the three identifiers and both ways
 * each one is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Runtime;
using Autofac;
using briviNex.Core;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Helpers.BLE;
using briviNex.Core.Services.Interfaces.SAM;
using briviNex.Droid.Helpers;
using briviNex.Droid.Helpers.Notifications;
using AltBeaconOrg.BoundBeacon;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace briviNex.Tests
{
    public class DroidTests
    {
        /// <summary>
        /// Called by every test that resolves helpers through DependencyService, so it runs once
        /// per such test.
        /// </summary>
        static void InitForms()
        {
            // Forms.Init scans the loaded assemblies, as MainActivity's start does with briviNex.Droid loaded.
            Assert.NotNull(typeof(AppLinker).Assembly);
            Forms.Init(new FormsAppCompatActivity(), null);
        }

        [Fact]
        public void Forms_init_registers_the_android_helpers_that_core_asks_the_dependency_service_for()
        {
            InitForms();

            // Each interface must come back as its concrete Android type. An unregistered
            // interface would fail this IsType check rather than turn up later as a missing helper
            // inside core.
            Assert.IsType<AppLinker>(DependencyService.Get<IAppLinker>());
            Assert.IsType<LocalNotificationsHelper>(DependencyService.Get<ILocalNotifications>());
            Assert.IsType<BLEHelper>(DependencyService.Get<IBLEHelper>());
            Assert.IsType<CameraHelper>(DependencyService.Get<ICameraHelper>());
            Assert.IsType<FileHelper>(DependencyService.Get<IFileHelper>());
            Assert.IsType<PlatformHelper>(DependencyService.Get<IPlatformHelper>());
        }

        [Fact]
        public async Task A_scheduled_notification_is_shown_by_the_alarm_handler_at_its_time_unless_cancelled()
        {
            // Notifications are observed as console lines. The console is therefore swapped for a
            // synchronized writer, because the notification can be written from another thread
            // while the test polls the output.
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                var notifications = new LocalNotificationsHelper();
                // Both notifications are due 300 ms from now, and id 8 is cancelled straight away,
                // before it can fire.
                notifications.Show("Attendance Monitoring", "Attendance Recorded for CS4001", 7, DateTime.Now.AddMilliseconds(300));
                notifications.Show("Attendance Monitoring", "Cancelled session", 8, DateTime.Now.AddMilliseconds(300));
                notifications.Cancel(8);

                // Nothing may appear before its time. The test then waits for id 7's line, and the
                // extra 300 ms gives id 8 time to have fired, had it not been cancelled.
                Assert.DoesNotContain("CS4001", output.ToString());
                await TestEnvironment.Until(() => output.ToString().Contains("Attendance Monitoring: Attendance Recorded for CS4001"));
                await Task.Delay(300);
                Assert.DoesNotContain("Cancelled session", output.ToString());
            }
            finally
            {
                // Restored even when an assert fails, so later tests don't write into this
                // capture.
                Console.SetOut(console);
            }
        }

        [Fact]
        public async Task A_beacon_the_radio_ranges_is_posted_and_its_answer_logged_by_the_beacon_manager()
        {
            // Test mode is set before the setup runs. The beacon cache is reset so that a sighting
            // from an earlier run can't already satisfy the wait.
            AppSettings.InTestMode = true;
            new AppSetup().Init();
            InitForms();
            await AppContainer.Container.Resolve<IBLEBeaconManager>().ResetCache();
            // The cast relies on InitForms having registered BLEHelper, which the first test
            // checks.
            var radio = (BLEHelper)DependencyService.Get<IBLEHelper>();

            // Feeds one ranging pass into the radio helper's callback with uuid, major 4 and minor
            // 7. The region's identifiers are left null. The seen log keys this sighting as those
            // three values joined by commas, which is what the wait below reads.
            radio.DidRangeBeaconsInRegion(new List<Beacon> { new RangedBeacon("b9407f30-f5f8-466e-aff9-25556b57fe6d", 4, 7) }, new Region("session", null, null, null));

            // Seen, the beacon is kept for 5 minutes; the posted sighting's answer keeps it until its expiry, 10 minutes on.
            await TestEnvironment.Until(() => BeaconSeenLog.Log().Result.Expires("b9407f30-f5f8-466e-aff9-25556b57fe6d,4,7") > DateTime.Now.AddMinutes(8));
            AppSettings.InTestMode = false;
        }

        /// <summary>A beacon as the radio reports it: the binding's peer with its identifiers.</summary>
        internal class RangedBeacon : Beacon
        {
            /// <summary>
            /// Held in the order the Id1, Id2 and Id3 overrides return them: uuid, major, minor.
            /// </summary>
            readonly Identifier[] ids;

            public RangedBeacon(string uuid, int major, int minor)
            {
                // The uuid's ToInt gives 0, while major and minor carry the same number both as
                // text and as an int.
                ids = new Identifier[] { new Id(uuid, 0), new Id(major.ToString(), major), new Id(minor.ToString(), minor) };
            }

            public override Identifier Id1 => ids[0];

            public override Identifier Id2 => ids[1];

            public override Identifier Id3 => ids[2];

            /// <summary>
            /// The zero handle with DoNotTransfer leaves the binding nothing to own or release, and
            /// both accessors answer from the fields.
            /// </summary>
            class Id : Identifier
            {
                readonly string text;
                readonly int value;

                public Id(string text, int value) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                {
                    this.text = text;
                    this.value = value;
                }

                public override int ToInt() => value;

                public override string ToString() => text;
            }
        }
    }
}
