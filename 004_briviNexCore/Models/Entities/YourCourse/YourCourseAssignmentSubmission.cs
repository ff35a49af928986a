/*
 * One submission point of an assignment, with deadline text and flags. Deadline and FeedbackDue
 * stay unparsed strings, and the key is the type name plus Id, for example
 * "YourCourseAssignmentSubmission-7".
 */
using System;
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Models.Entities.YourCourse
{
    public class YourCourseAssignmentSubmission : BaseEntity
    {
        public override string UniqueRef => GetType().Name + "-" + Id;

        public string Id { get; set; }

        public string Title { get; set; }

        public string Deadline { get; set; }

        public string FeedbackDue { get; set; }

        public string Type { get; set; }

        public bool Reassessments { get; set; }

        public bool IsSubmittable { get; set; }

        public bool Submitted { get; set; }

    }
}
