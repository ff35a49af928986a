/*
 * Handles sign-in and sign-out state. Login resolves a login service, hands it the credentials,
 * resets the cache database and queues the service on the foreground caching queue. The outcome is
 * not returned to the caller. It arrives as a message on the subscribed key, and UpdateCache
 * copies the returned identity and keys into AppSettings. Logout clears those settings and some
 * prompt flags, resets the database and cancels notifications. It then broadcasts that the user is
 * logged out.
 */
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.Models.Messages;
using briviNex.Core.Services.Interfaces;
using System;
using System.Threading.Tasks;
using Autofac;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    public class LoginManager : ILoginManager
    {
        private readonly IConcurrencyQueue _serviceQueue;
        private readonly ICacheManager _cacheManager;
        public LoginManager(IConcurrencyQueue serviceQueue, ICacheManager cacheManager)
        {
            _serviceQueue = serviceQueue;
            _cacheManager = cacheManager;

            // Results published under this key reach UpdateCache for as long as MessagingCenter
            // holds this subscription.
            MessagingCenter.Subscribe<ServiceResultMessage<LoginEntity>>(this, "uk.ac.melvorix.services.login", UpdateCache);
        }

        /// <summary>
        /// Returns once the service is queued, so success or failure is known only through the
        /// message that UpdateCache handles.
        /// </summary>
        public async void Login(string username, string password)
        {
            var service = AppContainer.Container.Resolve<ILoginService>();
            service.Username = username;
            service.Password = password;

            // The reset is awaited before queueing, so the service never starts while the previous
            // database contents are still present.
            await _cacheManager.ResetDatabase();

            _serviceQueue.QueueForegroundCachingService(service);
        }

        public async Task Logout()
        {
            try
            {

                // These are the same fields UpdateCache fills from a successful login.
                AppSettings.UserLoginId = "";
                AppSettings.UserPublicKey = null;
                AppSettings.UserPrivateKey = null;
                AppSettings.UserPersonType = null;
                AppSettings.UserDisplayName = null;

                AppSettings.SAMSFABPromptCount = 0;
                AppSettings.ShownCompetitionPopup2020 = false;
                AppSettings.EnteredCompetition2020 = false;
                await _cacheManager.ResetDatabase();
                var notifyManager = AppContainer.Container.Resolve<INotificationManager>();
                // Passing true also removes every entry from the persisted notification list, so
                // nothing is rescheduled at the next start.
                notifyManager.CancelAllNotifications(true);
            }
            catch (Exception)
            {

            }
            finally
            {
                // This sits in finally, so listeners are told of the logout even if a setting, the
                // database reset or the cancellation throws.
                MessagingCenter.Send(new LogInOutMessage { LoggedIn = false }, "LogInOut");
            }
        }

        private void UpdateCache(ServiceResultMessage<LoginEntity> obj)
        {
            // On error the settings keep their earlier values, for example the cleared ones left
            // by Logout.
            if (!obj.HasError)
            {
                AppSettings.UserLoginId = obj.Data.LoginId;
                AppSettings.UserPublicKey = obj.Data.PublicKey;
                AppSettings.UserPrivateKey = obj.Data.PrivateKey;
                AppSettings.UserPersonType = obj.Data.PersonType;
                AppSettings.UserDisplayName = obj.Data.DisplayName;
            }
        }
    }
}
