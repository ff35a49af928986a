/*
 * App feature identifiers in which Unknown is the zero default, so an unset field reads as
 * Unknown; members take implicit values in declaration order, so inserting one shifts every later
 * number.
 */
namespace briviNex.Core.Models
{
    public static partial class Enums
    {
        public enum FeatureType
        {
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
        }
    }
}
