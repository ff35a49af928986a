/*
 * Builds a Monday-to-Friday mock week. Each of five data files holds one day's events, and their
 * dates are rewritten to the matching weekday of the week found from Start plus 30 days. All
 * events are then merged into the first timetable.
 */
using System;
using System.Threading.Tasks;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockTimetableService: MockBaseService<Timetable>, ITimetableService
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }

        public override async Task<Timetable> LoadMockData()
        {
            // The week shown starts on the Monday on or before Start plus 30 days, so it moves
            // forward as Start moves.
            var monday = GetPreviousMonday(Start.AddDays(30));
            // In a custom format "/" is the current culture's date separator, so the result is ten
            // characters only when that separator is one character long.
            var dateString = monday.ToString("dd/MM/yyyy");

	        var timetable = await MockDataHelper.GetMockDataSingle<Timetable>(
		        "briviNex.Resources.MockData.Timetable.json");
            
            timetable.Events.ForEach(x =>
            {
                // Replaces the first dateString.Length characters of each time with the new date
                // and keeps the rest, such as a time of day; a shorter string makes Substring
                // throw, which Run records as HasError.
                x.StartTime = dateString + x.StartTime.Substring(dateString.Length);
                x.EndTime = dateString + x.EndTime.Substring(dateString.Length);
            });

            dateString = monday.AddDays(1).ToString("dd/MM/yyyy");

            var timetable2 = await MockDataHelper.GetMockDataSingle<Timetable>(
                "briviNex.Resources.MockData.Timetable2.json");

            timetable2.Events.ForEach(x =>
            {
                x.StartTime = dateString + x.StartTime.Substring(dateString.Length);
                x.EndTime = dateString + x.EndTime.Substring(dateString.Length);
            });

            dateString = monday.AddDays(2).ToString("dd/MM/yyyy");

            var timetable3 = await MockDataHelper.GetMockDataSingle<Timetable>(
                "briviNex.Resources.MockData.Timetable3.json");

            timetable3.Events.ForEach(x =>
            {
                x.StartTime = dateString + x.StartTime.Substring(dateString.Length);
                x.EndTime = dateString + x.EndTime.Substring(dateString.Length);
            });

            dateString = monday.AddDays(3).ToString("dd/MM/yyyy");

            var timetable4 = await MockDataHelper.GetMockDataSingle<Timetable>(
                "briviNex.Resources.MockData.Timetable4.json");

            timetable4.Events.ForEach(x =>
            {
                x.StartTime = dateString + x.StartTime.Substring(dateString.Length);
                x.EndTime = dateString + x.EndTime.Substring(dateString.Length);
            });

            dateString = monday.AddDays(4).ToString("dd/MM/yyyy");

            var timetable5 = await MockDataHelper.GetMockDataSingle<Timetable>(
                "briviNex.Resources.MockData.Timetable5.json");

            timetable5.Events.ForEach(x =>
            {
                x.StartTime = dateString + x.StartTime.Substring(dateString.Length);
                x.EndTime = dateString + x.EndTime.Substring(dateString.Length);
            });

            // Events end up ordered Monday to Friday because each day's list is appended in turn.
            timetable.Events.AddRange(timetable2.Events);
            timetable.Events.AddRange(timetable3.Events);
            timetable.Events.AddRange(timetable4.Events);
            timetable.Events.AddRange(timetable5.Events);

            return timetable;
        }
        
        private DateTime GetPreviousMonday(DateTime theDate)
        {
            // DayOfWeek runs from Sunday 0 to Saturday 6, so Monday goes back 0 days, Thursday
            // (7+3)%7 = 3 days and Sunday (7-1)%7 = 6 days.
            var daysUntilMonday = (7 + ((int) theDate.DayOfWeek - 1)) % 7;
            return theDate.AddDays(-1 * daysUntilMonday).Date;
        }

        public override string MessageType => "uk.ac.melvorix.services.timetable";
    }
}
