/*
 * Turns a batch of attendance records into mock results. Entries that have a SessionRef are mapped
 * into UnsubmittedData. Entries without a display name are looked up by StudentId in the student
 * search file, rebuilt as named StudentAttendance records, passed to
 * MockCache.AddStudentsToRegister and returned. MockSAMSessionGetService appends
 * MockCache.GetAddedStudentsToRegister to the session list it loads.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

using briviNex.Core.Models.General;
using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Services.Interfaces.SAM;

namespace briviNex.Core.Services.Mock.SAM
{
	public class MockSAMPostAttendancesService : MockBaseService<List<StudentAttendance>>, ISAMPostAttendancesService
	{
		public IEnumerable<StudentAttendance> Unsubmitted { get; set; }
		public IEnumerable<UnsubmittedAttendance> UnsubmittedData { get; private set; }

		public async override Task<List<StudentAttendance>> LoadMockData()
		{
			// Entries whose SessionRef is null are left out here. UnsubmittedData is assigned
			// before the first await, and Unsubmitted must be set before the call.
			UnsubmittedData = Unsubmitted.Where(x => x.SessionRef != null)
										 .Select(x => new UnsubmittedAttendance { StudentId = x.StudentId, 
																				  SessionId = x.SessionRef,
                                                                                  Status = x.AttendanceStatus,
																				  ModifiedDate = x.HasChangedDate }).ToList();
            var search = await MockDataHelper.GetMockData<SAMSearchStudent>(PrefixFilename("SAM.StudentSearch.json"));

            var noNames = Unsubmitted.Where(x => string.IsNullOrWhiteSpace(x.DisplayName)).ToList();
            // Example: Unsubmitted ids 1 (blank name) and 2 (named), with search ids 1 and 3 in
            // the file, returns only 1; duplicate search rows for one id are all kept.
            var added = search.Where(x => noNames.Any(y => y.StudentId == x.StudentId)).ToList();
			var res = added.Select(x => ConvertStudent(x)).ToList();
			MockCache.AddStudentsToRegister(res);
			return res;
		}

		public override string MessageType => "uk.ac.melvorix.ac.service.samsession.update";

        /// <summary>
        /// Copies only the id and the two name parts; every other StudentAttendance field keeps its
        /// default.
        /// </summary>
        static StudentAttendance ConvertStudent(SAMSearchStudent searchEntity)
        {
            return new StudentAttendance
            {
                StudentId = searchEntity.StudentId,
                Forename = searchEntity.Forename,
                Surname = searchEntity.Surname
            };
        }
	}
}
