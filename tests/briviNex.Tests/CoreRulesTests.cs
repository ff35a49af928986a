/*
 * Checks core rules in isolation, with no screens involved: when one version string counts as a
 * minor update, when the update nag shows, how the concurrency queue treats a service equal to one
 * already queued, when cached items count as expired, and which barcodes yield a student number.
 * Each test builds its own objects. The cache test resets the repository's database before
 * writing, so it depends on no earlier state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core;
using briviNex.Core.Helpers;
using briviNex.Core.Management.BarcodeValidators;
using briviNex.Core.Management.Concurrency;
using briviNex.Core.Management.Data;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;
using Xunit;

namespace briviNex.Tests
{
    public class CoreRulesTests
    {
        /// <summary>
        /// Only a change in the first or second part counts: "1.2.0" to "1.2.1" does not, "1" to
        /// "1.0.1" does not, and a null previous version always does.
        /// </summary>
        [Theory]
        [InlineData("1.2.0", "1.3.0", true)]
        [InlineData("1.2.0", "1.2.1", false)]
        [InlineData("1.2.1", "2.2.1", true)]
        [InlineData("1", "1.0.1", false)]
        [InlineData(null, "1.0.1", true)]
        public void A_patch_release_is_not_a_minor_update(string previous, string current, bool expected)
        {
            Assert.Equal(expected, CoreApp.IsAtLeastMinorUpdate(previous, current));
        }

        [Fact]
        public void The_update_nag_shows_for_a_newer_version_past_its_update_date_only()
        {
            // Builds the server's release record with an update-by date the given number of days
            // from now: negative puts the date in the past, positive in the future.
            AppVersions Remote(string version, int days) => new AppVersions { briviNex = new AppRelease { Version = version, UpdateBy = DateTime.Now.AddDays(days) } };

            Assert.True(UpdateNagHelper.ShouldUpdate(Remote("2.1.0", -1), "2.0.9"));
            // A newer version whose date is still a day away gives no nag yet.
            Assert.False(UpdateNagHelper.ShouldUpdate(Remote("2.1.0", 1), "2.0.9"));
            // An equal version never nags, however late it is.
            Assert.False(UpdateNagHelper.ShouldUpdate(Remote("2.0.9", -1), "2.0.9"));
            // Parts compare as numbers, not text: "2.10.0" is newer than "2.9.0", although "10"
            // sorts before "9" as a string.
            Assert.True(UpdateNagHelper.ShouldUpdate(Remote("2.10.0", -1), "2.9.0"));
            // A version that doesn't parse gives false rather than an exception, and so does a
            // null record.
            Assert.False(UpdateNagHelper.ShouldUpdate(Remote("not.a.version", -1), "2.0.9"));
            Assert.False(UpdateNagHelper.ShouldUpdate(null, "2.0.9"));
        }

        /// <summary>
        /// Counts its runs and blocks inside Run until Release is completed, so the test can hold
        /// the first service running while the second is offered. Equals treats any two instances
        /// as equal and GetHashCode returns one constant, which is what makes the queue see the
        /// second as a duplicate.
        /// </summary>
        class SlowService : IService
        {
            public int Runs;
            public TaskCompletionSource<bool> Release = new TaskCompletionSource<bool>();
            public string MessageType => "test.slow";
            public bool HasError { get; set; }
            public bool ResetApplication { get; set; }
            public async Task Run() { Runs++; await Release.Task; }
            public void Complete() { }
            public override bool Equals(object obj) => obj?.GetType() == GetType();
            public override int GetHashCode() => 1;
        }

        [Fact]
        public async Task The_queue_drops_a_service_equal_to_one_already_queued()
        {
            var queue = new ConcurrencyQueue();
            var first = new SlowService();
            var second = new SlowService();

            queue.QueueForegroundCachingService(first);
            queue.QueueForegroundCachingService(second);

            // With the first held inside Run, the queue still reports the type and holds a single
            // entry, so the second was never added.
            Assert.True(queue.HasQueuedServiceOfType("test.slow"));
            Assert.Single(queue.ServiceQueue);
            // Completing Release lets the first Run finish. Once the queue stops reporting the
            // type, the run counts show the second service never ran.
            first.Release.SetResult(true);
            await TestEnvironment.Until(() => !queue.HasQueuedServiceOfType("test.slow"));
            Assert.Equal(1, first.Runs);
            Assert.Equal(0, second.Runs);
        }

        [Fact]
        public async Task Cached_items_expire_after_their_lifespan()
        {
            var cache = new CacheManager(new Repository());
            // The reset empties the store, so the two items read back are exactly the two written
            // here.
            await cache.ResetDatabase();
            await cache.OverwriteCache(new List<FeatureFlag> { new FeatureFlag { Id = "A", Enabled = true }, new FeatureFlag { Id = "B" } });

            var cached = await cache.GetCacheItems<FeatureFlag>();

            Assert.Equal(2, cached.Count);
            // Fresh items fall within a one-hour lifespan but count as expired with a zero
            // lifespan. An empty list and a null single item both count as expired.
            Assert.False(cache.IsEmptyOrExpiredItems(cached, TimeSpan.FromHours(1)));
            Assert.True(cache.IsEmptyOrExpiredItems(cached, TimeSpan.Zero));
            Assert.True(cache.IsEmptyOrExpiredItems(new List<FeatureFlag>(), TimeSpan.FromHours(1)));
            Assert.True(cache.IsEmptyOrExpiredItem<FeatureFlag>(null, TimeSpan.FromHours(1)));
        }

        /// <summary>
        /// A plain eight-digit code passes unchanged, and a leading "S" or "id" is stripped. A
        /// longer code or a URL gives null.
        /// </summary>
        [Theory]
        [InlineData("12345678", "12345678")]
        [InlineData("S1234567", "1234567")]
        [InlineData("id12345678", "12345678")]
        [InlineData("9780140449136X", null)]
        [InlineData("http://example.org", null)]
        public void Only_a_student_card_gives_a_student_number(string barcode, string expected)
        {
            Assert.Equal(expected, new StudentBarcodeValidator().ValidateBarcode(barcode));
        }
    }
}
