/*
 * Wraps one attendance session together with its allowed statuses and its student attendance
 * records, and keeps those records tied to the session. Before and after caching it copies
 * Session.SessionRef onto every StudentAttendance, so their UniqueRef values stay in step.
 * Synchronise merges a freshly fetched session into this one: it replaces the session details and
 * statuses and merges the students, keeping records that have local changes not yet sent.
 * CanDelete reflects those pending changes across all students.
 */
using System;
using System.Collections.Generic;
using briviNex.Core.Models.Cloud.SAM.SessionAttendances;
using briviNex.Core.Services;
using System.Globalization;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;
using Akavache;
using briviNex.Core.Models.Cloud.SAM.StudentDetail;
using System.Reactive.Linq;
using briviNex.Core.Settings;
using briviNex.Resources.Localisation;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms.Maps;

namespace briviNex.Core.Models.Entities.SAM
{
    public class SAMSession : BaseEntity
    {
        public override string UniqueRef { get => Session.SessionRef ?? ""; }
        public SessionDetails Session { get; set; }
        public HashSet<AttendanceStatus> AttendanceStatuses { get; set; }
        public HashSet<StudentAttendance> StudentAttendances { get; set; }
        public bool SessionClosed { get; set; } = false;
        public bool SessionOpen { get => !SessionClosed; }
        public bool TodaySession { get => Start.Date == DateTime.Now.Date; }
        public bool NotTodaySession { get => !TodaySession; }
        /// <summary>
        /// ParseExact throws FormatException unless Session.When matches the format exactly.
        /// TodaySession and NotTodaySession compare only its date part with the local date.
        /// </summary>
        public DateTime Start { get => DateTime.ParseExact(Session.When, "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture); }
        public int TotalStudentCount { get => StudentAttendances != null ? StudentAttendances.Count : 0; }
        /// <summary>
        /// Only the exact, case-sensitive status "Present" counts. For example, 12 records marked
        /// Present out of 30 gives the text "12 / 30".
        /// </summary>
        public int AttendedStudentCount { get => StudentAttendances != null ? StudentAttendances.Where(x => x.AttendanceStatus == "Present").ToList().Count : 0; }
        public string AttendedStudentText { get => $"{AttendedStudentCount} / {TotalStudentCount}"; }
        public override void PostCacheProcess()
        {
            base.PostCacheProcess();
            // Restamps SessionRef after loading from cache, so each record's UniqueRef
            // (SessionRef-StudentId) matches this session.
            StudentAttendances.ToList().ForEach(x => x.SessionRef = Session.SessionRef);
        }
        public override void PreCacheProcess()
        {
            base.PreCacheProcess();
            StudentAttendances.ToList().ForEach(x => x.SessionRef = Session.SessionRef);
        }
        public override void Synchronise(BaseEntity entity)
        {
            if (entity is SAMSession updatedSession)
            {
                AttendanceStatuses = updatedSession.AttendanceStatuses;
                Session = updatedSession.Session;

                // Existing records are matched case-insensitively and refreshed only when they
                // have no local change, so a record the user has edited keeps its own values.
                foreach (var student in updatedSession.StudentAttendances)
                {
                    var exists = StudentAttendances.FirstOrDefault(x => x.StudentId.ToLower() == student.StudentId.ToLower());

                    if (exists != null && exists.CanDelete)
                    {
                        exists.Synchronise(student);
                    }
                }

                // Additions and removals match StudentId exactly. A student missing from the
                // update is removed only if it has no pending change.
                var add = updatedSession.StudentAttendances.Where(x => !StudentAttendances.Any(y => x.StudentId == y.StudentId)).ToList();
                var delete = StudentAttendances.Where(x => !updatedSession.StudentAttendances.Any(y => x.StudentId == y.StudentId) && x.CanDelete).ToList();

                foreach (var student in add)
                {
                    StudentAttendances.Add(student);
                }
                foreach (var student in delete)
                {
                    StudentAttendances.Remove(student);
                }
            }
        }
        /// <summary>
        /// True when no attendance has a recorded local change; an empty set also gives true.
        /// </summary>
        public override bool CanDelete { get => !StudentAttendances.Any(y => y.CanDelete == false); }
    }
}
