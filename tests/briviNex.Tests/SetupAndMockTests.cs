/*
 * Checks the app's composition and mock pieces without a server. The tests cover which service
 * types AppSetup().Init() registers in each mode and with what lifetime, how the login manager
 * writes and clears the user settings, how MockingCache keeps added and removed contacts apart,
 * and that missing mock data throws. Tests that set AppSettings.InTestMode set it back to false at
 * the end.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.ViewModels;
using briviNex.Core.Services.Interfaces;
using briviNex.Core.Services.Live;
using briviNex.Core.Services.Mock;
using Xunit;
using static briviNex.Core.Models.Enums;

namespace briviNex.Tests
{
    public class SetupAndMockTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Setup_registers_mock_services_in_test_mode_and_live_ones_otherwise(bool testMode)
        {
            AppSettings.InTestMode = testMode;
            new AppSetup().Init();
            var container = AppContainer.Container;
            {
                var login = container.Resolve<ILoginService>();
                Assert.Equal(testMode, login is MockLoginService);
                // Each resolve gives a new login service, while the login manager below is one
                // shared instance.
                Assert.NotSame(login, container.Resolve<ILoginService>());
                // A service with no mock goes to the server in both modes.
                Assert.IsType<AppVersionsService>(container.Resolve<IAppVersionsService>());
                Assert.Same(container.Resolve<ILoginManager>(), container.Resolve<ILoginManager>());
                Assert.NotNull(container.Resolve<YourDayViewModel>());
            }
            AppSettings.InTestMode = false;
        }

        [Fact]
        public async Task Signing_in_stores_the_user_in_the_settings_and_signing_out_clears_them()
        {
            AppSettings.InTestMode = true;
            new AppSetup().Init();
            var loginManager = AppContainer.Container.Resolve<ILoginManager>();
            // Login managers of earlier containers (other tests' apps) answer the login result too until collected.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            var answered = false; // subscribed after every manager, so told last
            // Any login result message sets the flag, so the wait below ends once the result has
            // been sent.
            Xamarin.Forms.MessagingCenter.Subscribe<Core.Models.General.ServiceResultMessage<LoginEntity>>(this, BaseService<string>.LoginServiceMessageType, m => answered = true);
            // Login is not awaited; the flag shows when its result has arrived.
            loginManager.Login("student1", "Password1");
            await TestEnvironment.Until(() => answered);

            Assert.Equal("student1", AppSettings.UserLoginId);
            Assert.Equal(UserType.Student, AppSettings.PersonType);
            Assert.False(string.IsNullOrEmpty(AppSettings.UserDisplayName));

            await loginManager.Logout();

            Assert.False(AppSettings.IsLoggedIn);
            // Signing out sets the person type back to Guest and clears the key.
            Assert.Equal(UserType.Guest, AppSettings.PersonType);
            Assert.Null(AppSettings.UserPublicKey);
            AppSettings.InTestMode = false;
        }

        [Fact]
        public void The_mock_cache_forgets_what_is_removed_after_it_was_added()
        {
            var cache = new MockingCache();
            // Keys differ in case, AB123 against ab123, yet removing and re-adding act on the same
            // contact.
            cache.AddedContact("AB123", new PersonalContact { LoginID = "ab123" });
            Assert.Single(cache.AllContactsAdded);

            cache.RemovedContact("AB123");

            Assert.Empty(cache.AllContactsAdded);
            Assert.Contains("ab123", cache.AllContactsRemoved);

            // Re-adding a removed contact takes it off the removed list.
            cache.AddedContact("ab123", new PersonalContact { LoginID = "ab123" });
            Assert.Empty(cache.AllContactsRemoved);
        }

        [Fact]
        public async Task Mock_data_that_does_not_exist_throws_so_callers_can_fall_back()
        {
            // The resource name matches no embedded mock file; any IOException subtype passes.
            await Assert.ThrowsAnyAsync<System.IO.IOException>(() => new MockHelper().GetMockData<Notice>("briviNex.Resources.MockData.nobody-NoticeboardData.json"));
        }
    }
}
