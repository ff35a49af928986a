namespace briviNex.Core.Models.Entities.YourDay
{
    public class UpcomingHomeFeedItem : BaseEntity
    {
        /// <summary>
        /// Items with the same type, start text and title collapse to one reference. For example,
        /// "lib", "09:00" and "Desk" give "lib-09:00-Desk".
        /// </summary>
        public override string UniqueRef => $"{Type}-{Start}-{Title}";

        public string Title { get; set; }
        public string SubTitle { get; set; }

        /// <summary>
        /// "lib" for the library, "outlook" for an Outlook item, anything else for a timetabled session.
        /// </summary>
        public string Type { get; set; }
        public bool AllDay { get; set; }
        public string Start { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// UniqueRef is inherited unchanged, so Key plays no part in it.
    /// </summary>
    public class TodayHomeFeedItem : UpcomingHomeFeedItem
    {
        /// <summary>
        /// Matched against SAM session titles and Moodle course short names.
        /// </summary>
        public string Key { get; set; }
    }
}
