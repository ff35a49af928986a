/*
 * A flat display record for one entry shown inside a YourDayGroup, with Type choosing how the
 * entry is presented.
 */
using System;

namespace briviNex.Core.Models.General
{
    using static briviNex.Core.Models.Enums;

    public class YourDayItem
    {
        /// <summary>
        /// A public field rather than a property, so Xamarin.Forms bindings cannot bind to it
        /// directly.
        /// </summary>
        public Entities.Notice NoticeSource;

        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string Body { get; set; }
        public DateTime Date { get; set; }
        public bool AllDay { get; set; }
        public YourDayItemType Type { get; set; }
        public bool IsOutlook { get; set; }
        public string Key { get; set; }
        public int Piority { get; set; }
    }
}
