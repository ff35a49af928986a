/*
 * Keeps a cache of attendance sessions and their student attendance records in step with
 * background services. Reads come from the cache manager, and when the cached items are empty or
 * expired, or a refresh is asked for, a service is queued to fetch fresh data. Local edits are
 * written straight back to the cache. The three MessagingCenter subscriptions made in the
 * constructor receive service results and merge them into the cached sessions; two of the handlers
 * then broadcast a completion message under the public constants. IsRefreshing reports whether a
 * service with any of the three subscribed keys is still queued.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces.SAM;
using Xamarin.Forms;

namespace briviNex.Core.Management
{
    internal class SAMSessionManager : ISAMSessionManager
    {
        #region Fields

        private readonly ICacheManager _cacheManager;

        private readonly IConcurrencyQueue _serviceQueue;

        /// <summary>
        /// Message key sent once fetched attendances for one session have been merged into the
        /// cache; the message carries that session's full attendance list.
        /// </summary>
        public const string SessionAttendancesProcessedComplete =
            "SAMSessionManager.AttendancesProcessed";

        /// <summary>
        /// Message key sent once posted attendances have been reconciled; the message carries every
        /// cached session.
        /// </summary>
        public const string SessionsProcessedComplete =
            "SAMSessionManager.SessionsProcessed";

        #endregion Fields

        #region Constructors

        public SAMSessionManager(IConcurrencyQueue serviceQueue,
            ICacheManager cacheManager)
        {
            _cacheManager = cacheManager;
            _serviceQueue = serviceQueue;

            //Subscribe to message service for session updates. It is expected that we hear back from these eventually.
            MessagingCenter.Subscribe<ServiceResultMessage<List<StudentAttendance>>>(this,
                "uk.ac.melvorix.ac.service.samsession.update",
                UpdateSubmissions, null);
            // Session list results replace the cached sessions through UpdateCache.
            MessagingCenter.Subscribe<ServiceResultMessage<List<SAMSession>>>(this,
                "uk.ac.melvorix.ac.service.samsession", UpdateCache, null);
            // Attendance results for a single session are merged into its cached entry by
            // UpdateAttendanceList.
            MessagingCenter.Subscribe<ServiceResultMessage<List<StudentAttendance>>>(this,
                "uk.ac.melvorix.ac.service.samsessionget",
                UpdateAttendanceList, null);
        }

        #endregion Constructors

        #region Properties

        //Logic to determine if we have a service queued that intends to modify the cache
        public bool IsRefreshing => _serviceQueue
                                        .HasQueuedServiceOfType(
                                            "uk.ac.melvorix.ac.service.samsession.update") ||
                                    _serviceQueue.HasQueuedServiceOfType(
                                        "uk.ac.melvorix.ac.service.samsession") ||
                                    _serviceQueue.HasQueuedServiceOfType(
                                        "uk.ac.melvorix.ac.service.samsessionget");

        #endregion Properties

        #region Methods

        /// <summary>
        /// Both overloads use the frequent cache lifespan, so the session list and single sessions
        /// age out on the same schedule.
        /// </summary>
        public bool CacheExpired(IEnumerable<SAMSession> data)
        {
            return _cacheManager.IsEmptyOrExpiredItems(data,
                AppSettings.FrequentCacheLifespan);
        }

        public bool CacheExpired(SAMSession data)
        {
            return _cacheManager.IsEmptyOrExpiredItem(data,
                AppSettings.FrequentCacheLifespan);
        }

        public Task<IEnumerable<SAMSession>> GetData()
        {
            // The default read never forces a refresh, so a service is queued only when the cache
            // is empty or expired.
            return GetData(false);
        }

        //Actual logic to get data from cache (or service if cache is expired). Trigger a refresh of service if we need to
        public async Task<IEnumerable<SAMSession>> GetData(bool refresh)
        {
            var data = await _cacheManager.GetCacheItems<SAMSession>();
            // Cached data is returned straight away even when a refresh is queued; the fetched
            // sessions arrive later through UpdateCache. Null data becomes an empty collection.
            if (CacheExpired(data) || refresh)
            {
                // The service is resolved from the container on each refresh, so every queued
                // fetch uses its own service instance.
                var service = AppContainer.Container.Resolve<ISAMSessionService>();
                _serviceQueue.QueueForegroundCachingService(service);
            }

            return new ObservableCollection<SAMSession>(data ??
                                                        new List<SAMSession>());
        }

        public async Task<IEnumerable<StudentAttendance>> GetSessionAttendancesAsync(
            string reference, bool refresh = false)
        {
            var sessions = await _cacheManager.GetCacheItems<SAMSession>() ?? new List<SAMSession>();
            // If no session with this reference is cached, an empty list is returned and nothing
            // is queued, so the session must first be loaded through GetData.
            var session = sessions.Where(x => x.Session.SessionRef == reference)
                .FirstOrDefault();
            if (session != null)
            {
                if (CacheExpired(session) || refresh)
                {
                    var service = AppContainer.Container.Resolve<ISAMSessionGetService>();
                    // The reference is stored on the service so UpdateAttendanceList can read it
                    // back from the result message and find which session to merge into.
                    service.SessionRef = reference;
                    _serviceQueue.QueueForegroundCachingService(service);
                }

                return new ObservableCollection<StudentAttendance>(
                    session.StudentAttendances);
            }

            return new ObservableCollection<StudentAttendance>();
        }

        //Logic to update the data should be handled here. Consider the form loading a tick after it should and adjust accordingly
        public async Task UpdateAttendance(StudentAttendance attendance)
        {
            var sessions = await _cacheManager.GetCacheItems<SAMSession>();
            var session = sessions.FirstOrDefault(x => x.Session.SessionRef == attendance.SessionRef);
            var student = session?.StudentAttendances.FirstOrDefault(x =>
                x.StudentId == attendance.StudentId);
            // Only an existing record is changed here; unlike UpdateStudentAttendance, no new
            // record is created for an unknown student.
            student?.UpdateAttendanceStatus(attendance.AttendanceStatus);
            await _cacheManager.Update(session);
        }

        public async Task<IEnumerable<StudentAttendance>> MarkAll(string sessionRef,
            string attendanceState)
        {
            var sessions = await _cacheManager.GetCacheItems<SAMSession>();
            var sess = sessions.FirstOrDefault(x => x.Session.SessionRef == sessionRef);
            // ToList is used to reach ForEach; the records themselves are the cached ones, so
            // every record in the session gets the new state before the session is saved.
            sess.StudentAttendances.ToList().ForEach(x => x.UpdateAttendanceStatus(attendanceState));
            await _cacheManager.Update(sess);

            return sess.StudentAttendances;
        }

        //Return the attendances that differ from their end state assuming submission. Used for checking submission status on exit (upstairs)
        public async Task<IEnumerable<StudentAttendance>>
            GetStudentAttendancesChanged()
        {
            var sessions = await _cacheManager.GetCacheItems<SAMSession>();
            var changed = new List<StudentAttendance>();
            foreach (var session in sessions)
            {
                // A record counts as changed while HasChangedDate holds a non-default value;
                // UpdateSubmissions resets it to default once the server's reply matches the
                // change time.
                changed.AddRange(session.StudentAttendances.Where(x => x.HasChangedDate != default));
            }

            return changed;
        }

        //Used to trigger submission of attendances that have not be sent (i.e. after updating attendances)
        public async void SubmitAttendances()
        {
            // The method is async void, so callers cannot await it. The changed set is read once
            // here and handed to the service as its unsubmitted list, and nothing is queued when
            // it is empty.
            var changed = await GetStudentAttendancesChanged();
            if (changed.Any())
            {
                var service = AppContainer.Container.Resolve<ISAMPostAttendancesService>();
                service.Unsubmitted = changed;
                _serviceQueue.QueueBackgroundCachingService(service);
            }
        }

        private async void UpdateCache(
            ServiceResultMessage<List<SAMSession>> obj)
        {
            // An errored result leaves the cache untouched; otherwise the cache is synchronised to
            // the returned session list.
            if (obj.HasError) return;
            await _cacheManager.SynchroniseCacheItems(obj.Data);
        }

        public async Task UpdateStudentAttendance(string sessionRef,
            string studentId, string attendanceStatus)
        {
            var sessions = await _cacheManager.GetCacheItems<SAMSession>();
            var session = sessions.FirstOrDefault(x => x.Session.SessionRef == sessionRef);
            var attendance = session?.StudentAttendances.FirstOrDefault(x =>
                x.StudentId == studentId);
            if (attendance != null)
            {
                attendance.UpdateAttendanceStatus(attendanceStatus);
            }
            else
            {
                // A missing record is created with HasChangedDate set to now, so
                // GetStudentAttendancesChanged picks it up for the next submission. If the session
                // itself is not cached, the new record is dropped and nothing is saved.
                attendance = new StudentAttendance()
                {
                    SessionRef = sessionRef,
                    AttendanceStatus = attendanceStatus,
                    StudentId = studentId,
                    HasChangedDate = DateTime.Now
                };
                session?.StudentAttendances.Add(attendance);
            }
            if (session != null)
            {
                await _cacheManager.Update(session);
            }
        }

        private async void UpdateAttendanceList(
            ServiceResultMessage<List<StudentAttendance>> obj)
        {
            if (obj.HasError) return;
            // The session reference comes from the service instance attached to the message, which
            // GetSessionAttendancesAsync set before queuing it.
            var sessionRef = ((ISAMSessionGetService) obj.Service).SessionRef;
            var cache = await _cacheManager.GetCacheItems<SAMSession>();
            var session =
                cache.Where(x => x.Session.SessionRef == sessionRef).FirstOrDefault();
            if (session == null) return;
            // Fetched records are stamped with the session reference, because the submission and
            // lookup code matches records by SessionRef.
            obj.Data.ForEach(x => x.SessionRef = sessionRef);
            // New records are fetched ones whose UniqueRef is not yet cached.
            var newAttendances = obj.Data
                .Where(x => !session.StudentAttendances.Any(y =>
                    x.UniqueRef == y.UniqueRef)).ToList();
            var removedAttendances = session.StudentAttendances
                .Where(x => !
                    obj.Data.Any(y => x.UniqueRef == y.UniqueRef && x.CanDelete)).ToList();
            /*We expect to always get all students received with the session.
             However we want to check if a submission has taken place since service call,
             and if so we want to ensure the unsubmitted attendance is not overwritten incorrectly*/
            foreach (var attendance in session.StudentAttendances)
            {
                // Only records with no pending local change take the server values. A record with
                // a pending change keeps its status and details until a confirmed submission
                // clears HasChangedDate.
                if (attendance.HasChangedDate == default)
                {
                    var newAttendance = obj.Data.FirstOrDefault(x => x.UniqueRef == attendance.UniqueRef);
                    if (newAttendance != null)
                    {
                        attendance.Forename = newAttendance.Forename;
                        attendance.StudentId = newAttendance.StudentId;
                        attendance.PhotoImage = newAttendance.PhotoImage;
                        attendance.Surname = newAttendance.Surname;
                        attendance.AttendanceStatus = newAttendance.AttendanceStatus;
                    }
                }
                else
                {
                    Console.Write(
                        "Attendance has been modified, skipping update");
                }
            }
            // Adds and removals happen only after the merge loop above, because the new and
            // removed lists were built with ToList before any change to StudentAttendances.
            foreach (var add in newAttendances)
            {
                session.StudentAttendances.Add(add);
            }
            foreach (var remove in removedAttendances)
            {
                if (remove.CanDelete)
                {
                    session.StudentAttendances.Remove(remove);
                }
            }
            // The merged session is saved before the broadcast, so a form that reacts to the
            // message and reads the cache sees the same data.
            await _cacheManager.Update(session);
            //Send a message so that the querying form can know that it has new data
            MessagingCenter.Send(
                new ServiceResultMessage<List<StudentAttendance>>(false,
                    session.StudentAttendances.ToList(), null),
                SessionAttendancesProcessedComplete);
        }

        private async void UpdateSubmissions(
            ServiceResultMessage<List<StudentAttendance>> obj)
        {
            if (obj.HasError) return;
            var sessions = await _cacheManager.GetCacheItems<SAMSession>();
            // submitted is the data the post service reports it sent. unsubmitted is recomputed
            // from the cache now, so it also includes records edited after the post was queued.
            var submitted = ((ISAMPostAttendancesService) obj.Service).UnsubmittedData;
            var unsubmitted = await GetStudentAttendancesChanged();
            foreach (var changedStudent in unsubmitted)
            {
                // A record is cleared only when a posted entry matches its student, its session
                // and its exact change time. For example, if a record was posted with a 10:00:00
                // change time but edited again at 10:00:05, the times differ, HasChangedDate stays
                // set, and the record goes out with the next submission.
                var postedData =
                    submitted.FirstOrDefault(x =>
                        x.StudentId == changedStudent.StudentId &&
                        x.SessionId == changedStudent.SessionRef);
                //Check if we have a modified date and it coincides with the change date (consider moving to server side)
                if (postedData != null &&
                    postedData.ModifiedDate == changedStudent.HasChangedDate)
                {
                    // Both the record in the cached session and the entry in the unsubmitted list
                    // are reset, so later steps see the record as submitted.
                    var session = sessions.FirstOrDefault(x => x.Session.SessionRef == changedStudent.SessionRef);
                    if (session != null)
                    {
                        //We have saved, now nullify the date.
                        session.StudentAttendances
                               .FirstOrDefault(x =>
                                   x.StudentId == changedStudent.StudentId).HasChangedDate =
                            default;
                        //Also correct this in the original
                        changedStudent.HasChangedDate = default;
                    }
                }
            }
            //Now update the data to ensure it's correct (the server might return a different fullname etc)
            foreach (var returnedData in obj.Data)
            {
                // The returned names and photo are copied onto cached records of students in the
                // unsubmitted list. Matching is by StudentId, across any session those students
                // appear in.
                var changedStudents = unsubmitted.Where(x => x.StudentId == returnedData.StudentId).ToList();
                foreach (var changedStudent in changedStudents)
                {
                    var session = sessions.FirstOrDefault(x => x.Session.SessionRef == changedStudent.SessionRef);
                    if (session != null)
                    {
                        var stu = session.StudentAttendances.FirstOrDefault(x =>
                            x.StudentId == changedStudent.StudentId);
                        stu.Forename = returnedData.Forename;
                        stu.Surname = returnedData.Surname;
                        stu.PhotoImage = returnedData.PhotoImage;
                    }
                }
            }
            // Every cached session is written back, not only the ones touched here, and then all
            // of them are broadcast under SessionsProcessedComplete.
            foreach (var session in sessions)
            {
                await _cacheManager.Update(session);
            }
            MessagingCenter.Send(
                new ServiceResultMessage<List<SAMSession>>(false,
                    sessions, null), SessionsProcessedComplete);
        }

        #endregion Methods
    }
}
