/*
 * Each property reads or writes one Xamarin.Essentials Preferences entry, keyed by the property's
 * own name through nameof. Renaming a property therefore loses any value already stored under the
 * old name. Every get goes back to storage and nothing is cached in memory. IsLoggedIn,
 * PersonType, ShouldShowCompetition and OnServer are recomputed from the stored entries on each
 * access, while the three cache lifespans are fixed values, not stored ones.
 */
using System;
using System.Collections.Generic;
using briviNex.Core.Models.Entities;
using Newtonsoft.Json;
using Xamarin.Essentials;
using static briviNex.Core.Models.Enums;

namespace briviNex.Core.Helpers
{
    /// <summary>
    /// The user's settings, kept in the device's preferences.
    /// </summary>
    public static class AppSettings
    {
        /// <summary>
        /// Defaults to the empty string. IsLoggedIn treats both empty and null as logged out, so
        /// storing either one makes IsLoggedIn false.
        /// </summary>
        public static string UserLoginId
        {
            get => Preferences.Get(nameof(UserLoginId), "");
            set => Preferences.Set(nameof(UserLoginId), value);
        }

        public static string UserPublicKey
        {
            get => Preferences.Get(nameof(UserPublicKey), null);
            set => Preferences.Set(nameof(UserPublicKey), value);
        }

        public static string UserPrivateKey
        {
            get => Preferences.Get(nameof(UserPrivateKey), null);
            set => Preferences.Set(nameof(UserPrivateKey), value);
        }

        public static string UserPersonType
        {
            get => Preferences.Get(nameof(UserPersonType), null);
            set => Preferences.Set(nameof(UserPersonType), value);
        }

        public static string UserDisplayName
        {
            get => Preferences.Get(nameof(UserDisplayName), null);
            set => Preferences.Set(nameof(UserDisplayName), value);
        }

        public static bool IsLoggedIn => !string.IsNullOrEmpty(UserLoginId);

        /// <summary>
        /// The parse ignores case, so "GUEST" gives Guest. Null, empty or unknown text also falls
        /// back to Guest, while numeric text parses to that number even if no member has that
        /// value.
        /// </summary>
        public static UserType PersonType => Enum.TryParse(UserPersonType, true, out UserType type) ? type : UserType.Guest;

        /// <summary>
        /// When on, the services answer from the app's own mock data instead of the university's servers.
        /// </summary>
        public static bool InTestMode
        {
            get => Preferences.Get(nameof(InTestMode), false);
            set => Preferences.Set(nameof(InTestMode), value);
        }

        /// <summary>
        /// The server every Live request goes to instead of the university's hosts (e.g. http://127.0.0.1:5080):
        /// its scheme, host and port replace theirs. Empty (or BRIVINEX_SERVER unset) for the university's own hosts.
        /// </summary>
        public static string ServerUrl
        {
            get => Preferences.Get(nameof(ServerUrl), Environment.GetEnvironmentVariable("BRIVINEX_SERVER") ?? "");
            set => Preferences.Set(nameof(ServerUrl), value);
        }

        /// <summary>
        /// The URL with ServerUrl's scheme, host and port, keeping its path and query; the URL itself when ServerUrl is empty.
        /// </summary>
        public static string OnServer(string url) =>
            string.IsNullOrEmpty(ServerUrl) || !Uri.TryCreate(url, UriKind.Absolute, out var uri) ? url : ServerUrl.TrimEnd('/') + uri.PathAndQuery;

        public static int ForcedDelay
        {
            get => Preferences.Get(nameof(ForcedDelay), 0);
            set => Preferences.Set(nameof(ForcedDelay), value);
        }

        /// <summary>
        /// The three lifespans are 5 minutes, 1 hour and 1 day. They are fixed in code, and the
        /// user cannot change them.
        /// </summary>
        public static TimeSpan FrequentCacheLifespan => TimeSpan.FromMinutes(5);

        public static TimeSpan OccasionalCacheLifespan => TimeSpan.FromHours(1);

        public static TimeSpan RareCacheLifespan => TimeSpan.FromDays(1);

        public static string DefaultCampus
        {
            // Falls back to "City Campus" until another campus is stored.
            get => Preferences.Get(nameof(DefaultCampus), "City Campus");
            set => Preferences.Set(nameof(DefaultCampus), value);
        }

        public static bool LibraryNotificationsEnabled
        {
            get => Preferences.Get(nameof(LibraryNotificationsEnabled), false);
            set => Preferences.Set(nameof(LibraryNotificationsEnabled), value);
        }

        public static string Notifications
        {
            // Stored and returned as raw text, not deserialized here as
            // PushNotificationChannelSettings is. It defaults to the text "[]".
            get => Preferences.Get(nameof(Notifications), "[]");
            set => Preferences.Set(nameof(Notifications), value);
        }

        public static bool PushNotificationsEnabled
        {
            // Defaults to true, so pushes count as enabled until the user turns them off.
            get => Preferences.Get(nameof(PushNotificationsEnabled), true);
            set => Preferences.Set(nameof(PushNotificationsEnabled), value);
        }

        public static List<NotificationChannelSetting> PushNotificationChannelSettings
        {
            // The list is deserialized on every read, so each get returns a new list. Changing
            // that list stores nothing until the whole list is assigned back, which serializes it
            // to JSON again. With no stored value, the "[]" default gives an empty list.
            get => JsonConvert.DeserializeObject<List<NotificationChannelSetting>>(Preferences.Get(nameof(PushNotificationChannelSettings), "[]"));
            set => Preferences.Set(nameof(PushNotificationChannelSettings), JsonConvert.SerializeObject(value));
        }

        public static string PushNotificationToken
        {
            get => Preferences.Get(nameof(PushNotificationToken), null);
            set => Preferences.Set(nameof(PushNotificationToken), value);
        }

        public static DateTime SAMLastUpdatedDeviceConfiguration
        {
            // Holds DateTime.MinValue until first set, so any comparison with the current time
            // sees the last update as long ago.
            get => Preferences.Get(nameof(SAMLastUpdatedDeviceConfiguration), default(DateTime));
            set => Preferences.Set(nameof(SAMLastUpdatedDeviceConfiguration), value);
        }

        public static int SAMSFABPromptCount
        {
            get => Preferences.Get(nameof(SAMSFABPromptCount), 0);
            set => Preferences.Set(nameof(SAMSFABPromptCount), value);
        }

        public static bool ShownCompetitionPopup2020
        {
            get => Preferences.Get(nameof(ShownCompetitionPopup2020), false);
            set => Preferences.Set(nameof(ShownCompetitionPopup2020), value);
        }

        public static bool EnteredCompetition2020
        {
            get => Preferences.Get(nameof(EnteredCompetition2020), false);
            set => Preferences.Set(nameof(EnteredCompetition2020), value);
        }

        /// <summary>
        /// The competition stays on Your Day until the user has entered it.
        /// </summary>
        public static bool ShouldShowCompetition => !EnteredCompetition2020;

        public static bool UpdateNoticeReadForCurrentVersion
        {
            // Defaults to true, so on a fresh install the update notice already counts as read.
            get => Preferences.Get(nameof(UpdateNoticeReadForCurrentVersion), true);
            set => Preferences.Set(nameof(UpdateNoticeReadForCurrentVersion), value);
        }

        /// <summary>
        /// False until set; it records whether the location permission has been requested for
        /// Bluetooth.
        /// </summary>
        public static bool RequestedLocationForBluetooth
        {
            get => Preferences.Get(nameof(RequestedLocationForBluetooth), false);
            set => Preferences.Set(nameof(RequestedLocationForBluetooth), value);
        }

        /// <summary>
        /// False until set; it records the same fact for the maps feature.
        /// </summary>
        public static bool RequestedLocationForMaps
        {
            get => Preferences.Get(nameof(RequestedLocationForMaps), false);
            set => Preferences.Set(nameof(RequestedLocationForMaps), value);
        }
    }
}
