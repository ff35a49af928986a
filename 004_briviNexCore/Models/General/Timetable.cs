using System.Collections.Generic;

using briviNex.Core.Models.Entities;

namespace briviNex.Core.Models.General
{
    /// <summary>
    /// Represents the timetable data
    /// </summary>
    public class Timetable
    {
        #region Properties

        /// <summary>
        /// ICal data for the user
        /// </summary>
        public string iCal { get; set; }

        /// <summary>
        /// Timetable events
        /// </summary>
        public List<TimetableEvent> Events { get; set; }

        #endregion
    }
}
