/*
 * Returns the session register read from SAM.Session.json, with the entries from
 * MockCache.GetAddedStudentsToRegister appended after those from the file.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Services.Interfaces.SAM;

namespace briviNex.Core.Services.Mock.SAM
{
	public class MockSAMSessionGetService : MockBaseService<List<StudentAttendance>>, ISAMSessionGetService
	{
		public string SessionRef { get; set; }

		public async override Task<List<StudentAttendance>> LoadMockData()
		{
			var data = await MockDataHelper.GetMockData<StudentAttendance>(PrefixFilename("SAM.Session.json"));
			// AddRange appends without merging, so the file's order comes first and a student
			// present in both lists appears twice.
			data.AddRange(MockCache.GetAddedStudentsToRegister());
			return data;
        }

		public override string MessageType => "uk.ac.melvorix.ac.service.samsessionget";
	}
}
