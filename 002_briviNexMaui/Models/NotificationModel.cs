/*
 * Push notification action kinds, where Notice is zero and so the default.
 */
namespace briviNex.Maui.Models;

public enum PushNotificationActionType
{
    Notice,
    Timetable
}
