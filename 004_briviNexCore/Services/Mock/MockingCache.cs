/*
 * Keeps mock-service edits in memory. For contacts, courses, modules and students it pairs a
 * dictionary of added items with a set of removed keys, and Added and Removed keep each lowercased
 * key in at most one of the two, so the latest call wins. Notices keep only a set of removed
 * references, and students put on a register are held in a list with no repeated StudentId.
 */
using System.Collections.Generic;
using System.Linq;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Models.Entities.YourCourse;

namespace briviNex.Core.Services.Mock
{
    /// <summary>
    /// Remembers what the mock services were asked to change, so that later mock reads show it.
    /// </summary>
    public class MockingCache
    {
        private readonly Dictionary<string, PersonalContact> _addedContacts = new Dictionary<string, PersonalContact>();
        private readonly HashSet<string> _removedContacts = new HashSet<string>();
        private readonly Dictionary<string, YourCourseCourse> _addedCourses = new Dictionary<string, YourCourseCourse>();
        private readonly HashSet<string> _removedCourses = new HashSet<string>();
        private readonly Dictionary<string, YourCourseModule> _addedModules = new Dictionary<string, YourCourseModule>();
        private readonly HashSet<string> _removedModules = new HashSet<string>();
        private readonly Dictionary<string, YourCourseStudent> _addedStudents = new Dictionary<string, YourCourseStudent>();
        private readonly HashSet<string> _removedStudents = new HashSet<string>();
        private readonly HashSet<string> _removedNotices = new HashSet<string>();
        private readonly List<StudentAttendance> _studentsAddedToRegister = new List<StudentAttendance>();

        /// <summary>
        /// Stays null until something sets it, so readers can tell "not set" apart from false.
        /// </summary>
        public bool? HasAcceptedDPAPolicy { get; set; }

        /// <summary>
        /// ToList hands out a copy, so a caller that edits the list leaves the cache unchanged; the
        /// other removed lists work the same way.
        /// </summary>
        public List<string> AllNoticesRemoved => _removedNotices.ToList();

        /// <summary>
        /// Notice references are stored as given, without lowercasing, so later matching against
        /// them is case sensitive.
        /// </summary>
        public void RemoveNotice(string noticeRef) => _removedNotices.Add(noticeRef);

        /// <summary>
        /// Values is a live view of the dictionary, so later additions show through it, and
        /// changing the cache while a caller is enumerating it throws.
        /// </summary>
        public IEnumerable<PersonalContact> AllContactsAdded => _addedContacts.Values;
        public List<string> AllContactsRemoved => _removedContacts.ToList();
        public void AddedContact(string id, PersonalContact contact) => Added(_addedContacts, _removedContacts, id, contact);
        public void RemovedContact(string id) => Removed(_addedContacts, _removedContacts, id);

        public IEnumerable<YourCourseCourse> AllCoursesAdded => _addedCourses.Values;
        public List<string> AllCoursesRemoved => _removedCourses.ToList();
        public void AddedCourse(string code, YourCourseCourse course) => Added(_addedCourses, _removedCourses, code, course);
        public void RemovedCourse(string code) => Removed(_addedCourses, _removedCourses, code);

        public IEnumerable<YourCourseModule> AllModulesAdded => _addedModules.Values;
        public List<string> AllModulesRemoved => _removedModules.ToList();
        public void AddedModule(string key, YourCourseModule module) => Added(_addedModules, _removedModules, key, module);
        public void RemovedModule(string key) => Removed(_addedModules, _removedModules, key);

        public IEnumerable<YourCourseStudent> AllStudentsAdded => _addedStudents.Values;
        public List<string> AllStudentsRemoved => _removedStudents.ToList();
        public void AddedStudent(string id, YourCourseStudent student) => Added(_addedStudents, _removedStudents, id, student);
        public void RemovedStudent(string id) => Removed(_addedStudents, _removedStudents, id);

        /// <summary>
        /// A student whose StudentId is already listed is skipped: with ids 1 and 2 held, adding 2
        /// and 3 appends only 3. A null list throws.
        /// </summary>
        public void AddStudentsToRegister(List<StudentAttendance> students) =>
            _studentsAddedToRegister.AddRange(students.Where(s => _studentsAddedToRegister.All(x => x.StudentId != s.StudentId)));

        public IEnumerable<StudentAttendance> GetAddedStudentsToRegister() => _studentsAddedToRegister;

        private static void Added<T>(Dictionary<string, T> added, HashSet<string> removed, string key, T item)
        {
            // Lowercasing makes keys case-insensitive: AddedCourse("ABC") followed by
            // RemovedCourse("abc") drops the course and records "abc" as removed. A null key
            // throws at ToLower.
            key = key.ToLower();
            added[key] = item;
            removed.Remove(key);
        }

        private static void Removed<T>(Dictionary<string, T> added, HashSet<string> removed, string key)
        {
            key = key.ToLower();
            added.Remove(key);
            removed.Add(key);
        }
    }
}
