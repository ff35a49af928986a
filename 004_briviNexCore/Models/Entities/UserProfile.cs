using System;
using System.Collections.Generic;
using System.Linq;

namespace briviNex.Core.Models.Entities
{
    public class UserProfile : BaseEntity
    {
        /// <summary>
        /// Lower-cased, so login IDs that differ only in case share one reference. A null LoginID
        /// gives a null reference.
        /// </summary>
        public override string UniqueRef => LoginID?.ToLower();

        public string LoginID { get; set; }
        public string DisplayName { get; set; }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }

        public string PersonType { get; set; }
        public string SID { get; set; }

        public string Identifier { get; set; }
        public string IdentifierName { get; set; }

        public string ProfileImageUrl { get; set; }
        public string Photo => ProfileImageUrl; // what the directory search rows show
        public string Faculty { get; set; }

        public string JobTitle { get; set; }
        public string CUI => JobTitle; // the line under a directory search row's name

        public string Department { get; set; }

        /// <summary>
        /// Received as ContactOption with a value and url.
        /// </summary>
        public string Phone { get; set; }

        public string Location { get; set; }

        public bool IsFirstAider { get; set; }

        public bool IsEmergencyContact { get; set; }

        public bool IsEnvironmentChampion { get; set; }

        public bool OnSite { get; set; }

        public string MyRole { get; set; }

        public string AboutMe { get; set; }

        public string ICanHelpWith { get; set; }

        public string CurrentlyDoing { get; set; }

        public string LeaveTaken { get; set; }

        public string LeaveRemains { get; set; }

        /// <summary>
        /// Should be a number only, Management System stores as far past 2 Decimal points
        /// </summary>
        public string LeaveTakenHrs { get; set; }

        /// <summary>
        /// Should be a number only, Management System stores as far past 2 Decimal points
        /// </summary>
        public string LeaveRemainingHrs { get; set; }

        /// <summary>
        /// String format based date time, must tryparseexact with correct culture to get this datetime
        /// </summary>
        public string LeaveTakenIn { get; set; }

        public List<string> Courses { get; set; }


        public string CoursesAsString
        {

            get
            {
                // A null list reads as an empty string. Writing that back gives a list with one
                // empty entry, not null.
                return Courses != null ? string.Join(",", Courses) : "";
            }

            set
            {
                // Split keeps empty entries, so "a,,b" gives three items and "" gives one empty
                // item. A null value throws.
                Courses = value.Split(',').ToList();
            }

        }


        public List<string> Modules { get; set; }


        public string ModulesAsString
        {

            get
            {
                return Modules != null ? string.Join(",", Modules) : "";
            }

            set
            {
                // This follows the same rules as CoursesAsString: empty entries are kept and a
                // null value throws.
                Modules = value.Split(',').ToList();
            }

        }
    }
}
