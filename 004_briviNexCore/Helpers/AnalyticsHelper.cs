/*
 * Wraps AppCenter's TrackEvent and TrackError in one-line static methods, so each event name and
 * its property key are written in one place only. Every event sends exactly one or two string
 * properties. Renaming an event or a key here makes it show up as a different event in AppCenter.
 */
using System;
using System.Collections.Generic;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace briviNex.Core.Helpers
{
    /// <summary>
    /// Sends the app's usage events and handled errors to AppCenter.
    /// </summary>
    public static class AnalyticsHelper
    {
        public static void LogPageNavigation(string page) =>
            Analytics.TrackEvent("Page Navigation", new Dictionary<string, string> { { "Page", page } });

        public static void LogHelpdeskEnquiry(string helpdesk, string action) =>
            Analytics.TrackEvent("Helpdesk Enquiry", new Dictionary<string, string> { { "Helpdesk", helpdesk }, { "Action", action } });

        public static void LogSAMSEvent(string samsEvent) =>
            Analytics.TrackEvent("SAMS", new Dictionary<string, string> { { "Event", samsEvent } });

        public static void LogNoticeNotificationClickThrough(string noticeId) =>
            Analytics.TrackEvent("Notice Notification Click Through", new Dictionary<string, string> { { "Notice", noticeId } });

        /// <summary>
        /// Records the exception as a handled error rather than a crash, and does not rethrow it.
        /// </summary>
        public static void LogHandledException(Exception exception) => Crashes.TrackError(exception);
    }
}
