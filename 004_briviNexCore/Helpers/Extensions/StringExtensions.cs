/*
 * Provides extension-method forms of the null-or-whitespace checks, plus HumanDateConverter, which
 * turns a date string into a count of days relative to today.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace briviNex.Core.Helpers.Extensions
{
    public static class StringExtensions
    {
        [DebuggerStepThrough]
        public static bool IsNullOrWhiteSpace(this string target)
        {
            return string.IsNullOrWhiteSpace(target);
        }

        [DebuggerStepThrough]
        public static bool IsNotNullOrWhiteSpace(this string target)
        {
            return !string.IsNullOrWhiteSpace(target);
        }

        /// <summary>
        /// Parses the date using en-GB order, with the day before the month. A date three days
        /// ahead gives "3 days". Today, or any time later today, gives "0 days ago". Unparseable
        /// input throws FormatException.
        /// </summary>
        public static string HumanDateConverter(this string target)
        {
            var timeSpan = TimeSpan.Parse(DateTime.Parse(target, new CultureInfo("en-GB")).Subtract(DateTime.Today).ToString());

            return timeSpan.Days > 0 ? timeSpan.Days.ToString() + " days" : Math.Abs(timeSpan.Days).ToString() + " days ago";
        }
    }
}
