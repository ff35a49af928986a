/*
 * Binds a push-notification settings screen to the stored AppSettings values. OnAppearing loads
 * the master switch and a copy of the channel list into bindable properties. A change to the
 * master switch is written straight back through OnPushNotificationMasterSettingChanged, while
 * channel changes are saved only when NotificationChannelSettingToggled is called. ShowChannelList
 * is derived from both properties, so each of their setters also raises its change notification.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Xamarin.Forms;
using briviNex.Core.Models.Entities;
using briviNex.Core.Helpers;
using System.Linq;

namespace briviNex.Core.Models.ViewModels {
	public class NotificationSettingsViewModel : BaseViewModel {
		private Command _notificationSettingsCommand;
		public Command NotificationSettingsCommand {
			get => _notificationSettingsCommand;
			set {
				if (Equals(_notificationSettingsCommand, value)) return;
				_notificationSettingsCommand = value;
				OnPropertyChanged(nameof(NotificationSettingsCommand));
			}
		}

		private bool _pushNotificationMasterSetting;
		public bool PushNotificationMasterSetting {
			get => _pushNotificationMasterSetting;
			set {
				// Returning early on an equal value skips the AppSettings write and the
				// notifications when OnAppearing reloads an unchanged stored value.
				if (_pushNotificationMasterSetting == value) return;

				_pushNotificationMasterSetting = value;
				OnPropertyChanged(nameof(ShowChannelList));
				// The new value is saved before this property's own change notification is raised.
				OnPushNotificationMasterSettingChanged();
				OnPropertyChanged(nameof(PushNotificationMasterSetting));
			}
		}

		private ObservableCollection<NotificationChannelSetting> _notificationChannelSettings;
		public ObservableCollection<NotificationChannelSetting> NotificationChannelSettings {
			get => _notificationChannelSettings;
			set {
				if (Equals(_notificationChannelSettings, value)) return;

				_notificationChannelSettings = value;
				OnPropertyChanged(nameof(ShowChannelList));
				OnPropertyChanged(nameof(NotificationChannelSettings));
			}
		}

		/// <summary>
		/// True only when the master switch is on and at least one channel exists; a null or empty
		/// list hides the list.
		/// </summary>
		public bool ShowChannelList => PushNotificationMasterSetting && NotificationChannelSettings != null && NotificationChannelSettings.Any();

        public NotificationSettingsViewModel () {}

		public override void OnAppearing() {
			base.OnAppearing();

			AnalyticsHelper.LogPageNavigation("Notification Settings Page");

			PushNotificationMasterSetting = AppSettings.PushNotificationsEnabled;
			// A null stored list becomes an empty collection, so bindings always get a non-null
			// collection; edits to this copy reach AppSettings only through
			// NotificationChannelSettingToggled.
			NotificationChannelSettings = new ObservableCollection<NotificationChannelSetting>(AppSettings.PushNotificationChannelSettings ?? new List<NotificationChannelSetting>());
		}

		public void OnPushNotificationMasterSettingChanged() {
			AppSettings.PushNotificationsEnabled = PushNotificationMasterSetting;
		}

		/// <summary>
		/// Saves the whole current collection as a new list, so changes to its items are stored
		/// only when this is called.
		/// </summary>
		public void NotificationChannelSettingToggled() {
			AppSettings.PushNotificationChannelSettings = NotificationChannelSettings.ToList();
		}
	}
}
