/*
 * Every list getter builds a new list, and each feature property builds a new AppFeature on every
 * access, so a caller can change what it receives without affecting any other caller. For guests,
 * students, staff and DPA staff, the tabbed list is exactly the first four entries of the matching
 * drawer list, in the same order. Keep each pair in step when editing. Nothing here chooses a list
 * by user type; callers pick the pair they need.
 */
using System.Collections.Generic;
using briviNex.Core.Models.General;
using static briviNex.Core.Models.Enums;

namespace briviNex.Core.Helpers
{
    /// <summary>
    /// The features each kind of user has, as the tab bar (the first few) and the feature drawer list them.
    /// </summary>
    public static class FeatureHelper
    {
        /// <summary>
        /// Welcome and YourDay pass the same glyph string, so they show the same icon.
        /// </summary>
        static AppFeature Welcome => new AppFeature(FeatureType.Onboarding, "Welcome", "\ue028", "onboarding");
        static AppFeature YourDay => new AppFeature(FeatureType.YourDay, "Your Day", "\ue028", "yourday");
        static AppFeature Timetable => new AppFeature(FeatureType.Timetable, "Timetable", "\ue00c", "timetable");
        static AppFeature Notices => new AppFeature(FeatureType.Noticeboard, "Notices", "\ue01a", "notices");
        static AppFeature News => new AppFeature(FeatureType.News, "News", "\ue018", "news");
        static AppFeature Directory => new AppFeature(FeatureType.Directory, "Directory", "\ue008", "directory");
        static AppFeature Maps => new AppFeature(FeatureType.Maps, "Maps", "\ue016", "maps");
        static AppFeature Library => new AppFeature(FeatureType.Library, "Library", "\ue014", "library");
        static AppFeature PcFinder => new AppFeature(FeatureType.PcFinder, "PC Finder", "\ue01c", "pcfinder");
        /// <summary>
        /// The entry titled Moodle carries the LearningHub feature type, so its title and its type
        /// do not match by name.
        /// </summary>
        static AppFeature Moodle => new AppFeature(FeatureType.LearningHub, "Moodle", "\ue012", "moodle");
        static AppFeature YourCourse => new AppFeature(FeatureType.YourCourse, "YourCourse", "\ue00e", "yourcourse");
        static AppFeature Sam => new AppFeature(FeatureType.StudentAttendanceMonitoring, "SAM", "\ue01e", "sam");
        static AppFeature Help => new AppFeature(FeatureType.Help, "Help", "\ue010", "help");

        /// <summary>
        /// More carries FeatureType.Unknown and appears in none of the lists here.
        /// </summary>
        public static AppFeature MoreFeatureToggle => new AppFeature(FeatureType.Unknown, "More", "\ue02f", "more");

        /// <summary>
        /// Guests get none of the personal features: no YourDay, Timetable, Notices or Library.
        /// </summary>
        public static List<AppFeature> GuestTabbedFeatures => new List<AppFeature> { Welcome, News, Maps, Directory };

        public static List<AppFeature> GuestDrawerFeatures => new List<AppFeature> { Welcome, News, Maps, Directory, PcFinder, Help };

        public static List<AppFeature> StudentTabbedFeatures => new List<AppFeature> { YourDay, Timetable, Notices, Library };

        /// <summary>
        /// Students have YourCourse but not Sam. The staff lists without DPA have neither, so only
        /// the DPA lists offer both.
        /// </summary>
        public static List<AppFeature> StudentDrawerFeatures => new List<AppFeature>
        {
            YourDay, Timetable, Notices, Library, News, Directory, Maps, PcFinder, YourCourse, Moodle, Help
        };

        public static List<AppFeature> StaffTabbedFeatures => new List<AppFeature> { YourDay, Timetable, Notices, Directory };

        public static List<AppFeature> StaffDrawerFeatures => new List<AppFeature>
        {
            YourDay, Timetable, Notices, Directory, News, Maps, Library, PcFinder, Moodle, Help
        };

        /// <summary>Staff who may see personal data (the data-protection policy applies) also have SAM and YourCourse.</summary>
        public static List<AppFeature> StaffTabbedFeaturesDPA => new List<AppFeature> { YourDay, Timetable, Sam, YourCourse };

        public static List<AppFeature> StaffDrawerFeaturesDPA => new List<AppFeature>
        {
            YourDay, Timetable, Sam, YourCourse, Notices, Directory, News, Maps, Library, PcFinder, Moodle, Help
        };
    }
}
