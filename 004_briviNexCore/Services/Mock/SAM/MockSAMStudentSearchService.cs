/*
 * Returns the student search file for any query except the literal zzzzzz in any letter case,
 * which gives a new empty list.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces.SAM;

namespace briviNex.Core.Services.Mock.SAM
{
	public class MockSAMStudentSearchService : MockBaseService<List<SAMSearchStudent>>, ISAMStudentSearchService
	{
		public string Query { get; set; }

		/// <summary>
		/// Query must be set before the call, because Equals is invoked on it; the comparison uses
		/// the current culture and ignores case.
		/// </summary>
		public async override Task<List<SAMSearchStudent>> LoadMockData() => 
            Query.Equals("zzzzzz", StringComparison.CurrentCultureIgnoreCase) ? new List<SAMSearchStudent>() : await MockDataHelper.GetMockData<SAMSearchStudent>(PrefixFilename("SAM.StudentSearch.json"));

		public override string MessageType => "uk.ac.melvorix.ac.service.samsession.studentsearch";
	}
}
