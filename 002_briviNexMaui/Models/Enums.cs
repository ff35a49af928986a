/*
 * Nests the app's enums for user kinds, features, contacts, navigation targets, distance units and
 * your-day items, so callers refer to them as Enums.X, kept apart from the Entities ContactType of
 * the same name.
 */
namespace briviNex.Maui.Models;

public static class Enums
{
    public enum UserType
    {
        Guest,
        Staff,
        Student
    }

    public enum FeatureType
    {
        /// <summary>
        /// Unknown is 0, so it is the default for an unset FeatureType.
        /// </summary>
        Unknown,
        Profile,
        News,
        Maps,
        Directory,
        Onboarding,
        YourDay,
        Timetable,
        LearningHub,
        OtherApps,
        Library,
        Noticeboard,
        PcFinder,
        Help,
        StudentAttendanceMonitoring,
        YourCourse,
        Settings,
        DPAPolicy,
        ExitDemoMode
    }

    public enum ContactType
    {
        /// <summary>
        /// Values start at 1, so a default of 0 matches no named member.
        /// </summary>
        Personal = 1,
        Faculty = 2,
        General = 3,
    }

    public enum NavigationType
    {
        MapsPage,
        FMHelpdeskList
    }

    public enum GeoCodeCalcMeasurement
    {
        Miles,
        Kilometers
    }

    public enum YourCourseSearchType
    {
        Course,
        Module,
        Student,
    }

    public enum YourDayItemType
    {
        Notice,
        Library,
        Today,
        Upcoming,
        Empty,
        Header
    }

    public enum YourDayGroupType
    {
        Alerts,
        Today,
        Upcoming
    }
}
