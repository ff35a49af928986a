/*
 * Due and overdue periods for staff and for students, kept per user.
 */
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Models.Entities.YourCourse
{
    public class YourCourseSettings : BaseEntity
    {
        /// <summary>
        /// AppSettings.UserLoginId is read on every access, so the key follows whichever login id
        /// is current, not the one at caching time.
        /// </summary>
        public override string UniqueRef => "YourCourseSettings-" + AppSettings.UserLoginId;


        public int StaffDueInPeriod { get; set; }

        public int StaffOverduePeriod { get; set; }

        public int StudentDueInPeriod { get; set; }

        public int StudentOverduePeriod { get; set; }
    }
}
