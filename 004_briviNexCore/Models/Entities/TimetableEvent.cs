using System;
using System.Globalization;
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Models.Entities
{
    public class TimetableEvent : BaseEntity
    {
        /// <summary>
        /// Built from the raw time strings, not the parsed values.
        /// </summary>
        public override string UniqueRef => Title + "-" + Location + "-" + StartTime + "-" + EndTime;

        public string Title { get; set; }
        public string Body { get; set; }
        public string Location { get; set; }

        public string Url { get; set; }

        public bool AllDayEvent { get; set; }


        public string StartTime { get; set; }
        public string EndTime { get; set; }

        /// <summary>
        /// Event's Start time, converted from StartTime.
        /// </summary>
        public DateTime Start => ConvertDateTime(StartTime);

        /// <summary>
        /// Event's End time, converted from EndTime.
        /// </summary>
        public DateTime End => ConvertDateTime(EndTime);

        /// <summary>
        /// Convert Time from dd/mm/yyy hh:mm:ss
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime ConvertDateTime(string datetime)
        {
            // Null, empty or mismatched input makes TryParseExact return false rather than throw.
            if (!DateTime.TryParseExact(datetime, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime convertedDateTime))
            {
                // On failure returns DateTime.MinValue, which is how callers can tell a bad time
                // string apart.
                return new DateTime();
            }

            return convertedDateTime;
        }

    }
}
