/*
 * Read-write settings: identity strings, developer, demo, mock-staff and toast flags, and a
 * restricted-access flag. Selected campus and timetable view are ints, and an iOS push token is a
 * string.
 */
namespace briviNex.Maui.Settings
{
    public interface IUserSettings
    {
        string DisplayName { set; get; }

        string LoginId { set; get; }

        string PersonType { set; get; }
        bool DeveloperMode { set; get; }

        bool DemoMode { set; get; }

        bool MockStaff { set; get; }

        bool ShowDebugToasts { set; get; }

        int SelectedCampus { set; get; }

        int SelectedTimeTableView { set; get; }

        string IosPushNotificationDeviceToken { set; get; }

        bool RestrictedAccess { set; get; }
    }
}
