/*
 * Module search hit keyed like YourCourseModule but with its own type name, and its Type reports
 * Module for the search interface.
 */
using System;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Models.General.YourCourse
{
    public class YourCourseModuleSearchResult : BaseEntity, IYourCourseSearchResult
    {
        public override string UniqueRef =>
                    GetType().Name + "-" +
                    Code + "-" +
                    PeriodSlot + "-" +
                    Occurrence + "-" +
                    AcademicYear;

        public string Code { get; set; }
        public string Title { get; set; }
        public string Occurrence { get; set; }
        public string AcademicYear { get; set; }
        public string PeriodSlot { get; set; }
        public string School { get; set; }
        /// <summary>
        /// Whole-number credits here, whereas YourCourseModule holds Credits as a decimal.
        /// </summary>
        public int Credits { get; set; }

        public Enums.YourCourseSearchType Type => Enums.YourCourseSearchType.Module;

        /// <summary>
        /// Same display format as YourCourseModule.ModuleCodeCombo, built from Code in place of Id.
        /// </summary>
        public string ModuleCodeCombo => $"{Code} - {PeriodSlot} - {Occurrence} - {AcademicYear}";

    }
}
