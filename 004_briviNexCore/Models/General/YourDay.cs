using System.Collections.Generic;

namespace briviNex.Core.Models.General
{
    using briviNex.Core.Models.Entities;
    using briviNex.Core.Models.Entities.YourDay;

    /// <summary>
    /// None of the lists is initialised here. Each stays null until assigned, so readers need to
    /// handle null as well as empty.
    /// </summary>
    public class YourDay
    {
        /// <summary>
        /// The urgent notices from the school
        /// </summary>
        public List<Notice> UrgentNotices { get; set; }

        /// <summary>
        /// The agenda items for today
        /// </summary>
        public List<TodayHomeFeedItem> TodayItems { get; set; }

        /// <summary>
        /// The agenda items of interest for future days
        /// </summary>
        public List<UpcomingHomeFeedItem> UpcomingItems { get; set; }
    }
}
