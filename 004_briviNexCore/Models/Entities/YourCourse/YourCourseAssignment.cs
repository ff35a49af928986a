/*
 * Assignment in a course module, with descriptive text and its submissions.
 */
using System.Collections.Generic;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Models.General;
using Newtonsoft.Json;

namespace briviNex.Core.Models.Entities.YourCourse
{
    public class YourCourseAssignment : BaseEntity
    {
        /// <summary>
        /// Only Code identifies it, so two assignments with the same Code but different titles
        /// compare equal, as "YourCourseAssignment-A1".
        /// </summary>
        public override string UniqueRef => GetType().Name + "-" + Code;

        public string Code { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string SetDate { get; set; }

        /// <summary>
        /// A short limits Weighting to the range -32768 to 32767.
        /// </summary>
        public short Weighting { get; set; }

        /// <summary>
        /// Human readable Time to complete
        /// </summary>
        public string TimeToComplete { get; set; }

        /// <summary>
        /// Source Document
        /// </summary>
        public string Guide { get; set; }


        public List<YourCourseAssignmentSubmission> Submissions { get; set; }
    }
}
