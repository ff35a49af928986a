/*
 * Backs the settings page: logging out, opening the platform notification settings through a deep
 * link, and toggling library notifications. The toggle value is read from AppSettings when the
 * page appears. It is written back on each toggle and again when the page disappears. Turning
 * notifications off cancels the current ones; turning them on asks the library manager to fetch
 * its data.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Services.Production;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class SettingsViewModel : BaseViewModel
    {
        private Command _logoutCommand;

        public Command LogOutCommand
        {
            get => _logoutCommand;
            private set
            {
                if(Equals(_logoutCommand, value)) return;
                _logoutCommand = value;
                OnPropertyChanged(nameof(LogOutCommand));
            }
        }

        private Command _notificationCommand;

        public Command NotificationSettingsCommand
        {
            get => _notificationCommand;
            set
            {
                if(Equals(_notificationCommand, value)) return;
                _notificationCommand = value;
                OnPropertyChanged(nameof(NotificationSettingsCommand));
            }
        }

        private bool _libraryNotifications;
        public bool LibraryNotificationsEnabled
        {
            get => _libraryNotifications;
            set
            {
                if (_libraryNotifications == value) return;
                _libraryNotifications = value;
                // The LibraryNotifications getter returns a new Command on every read, so this
                // notice makes bindings pick up a fresh one.
                OnPropertyChanged(nameof(LibraryNotifications));
                OnPropertyChanged(nameof(LibraryNotificationsEnabled));
            }
        }

        public SettingsViewModel()
        {
            // Each command wraps an async method; the service is resolved only when the command
            // runs.
            LogOutCommand = new Command(async () =>
            {
                await LogOutAsync();
            });

            NotificationSettingsCommand = new Command(async () =>
            {
                await NotificationSettingsAsync();
            });
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
            LibraryNotificationsEnabled = AppSettings.LibraryNotificationsEnabled;

            Helpers.AnalyticsHelper.LogPageNavigation("Settings Page");
        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();
            // This writes the current toggle value back to AppSettings after base.OnDisappearing,
            // the same value the toggle command already stored.
            AppSettings.LibraryNotificationsEnabled = LibraryNotificationsEnabled;
        }

        public ICommand LibraryNotifications
        {
            get
            {
                return new Command(obj =>
                {
                    // The parameter is expected to be the ToggledEventArgs raised by a switch, and
                    // its Value is the switch's new state.
                    ToggledEventArgs e = obj as ToggledEventArgs;

                    LibraryNotificationsEnabled = e.Value;
                    // The setting is saved immediately, not only when the page disappears.
                    AppSettings.LibraryNotificationsEnabled = LibraryNotificationsEnabled;

                    if (!LibraryNotificationsEnabled)
                    {
                        // cancel current notification
                        INotificationManager notificationManager = AppContainer.Container.Resolve<INotificationManager>();
                        notificationManager.CancelAllNotifications(false);
                    }
                    else
                    {
                        // update notifications
                        ILibraryManager libraryManager = AppContainer.Container.Resolve<ILibraryManager>();
                        libraryManager.GetData();
                    }
                });
            }
        }

        private async Task NotificationSettingsAsync()
        {
            // This service comes from Xamarin.Forms DependencyService, which supplies a
            // per-platform implementation, unlike the Autofac container used for the other
            // managers.
            IAppLinker deeplink = DependencyService.Get<IAppLinker>();
            await deeplink.DeepLinkToNotifications();
        }

        private async Task LogOutAsync()
        {
            // The login manager is resolved on each logout rather than held in a field.
            ILoginManager loginManager = AppContainer.Container.Resolve<ILoginManager>();
            await loginManager.Logout();
        }
    }
}
