using System.Collections.Generic;
using System.Threading.Tasks;

using briviNex.Core.Models.General.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Student;

namespace briviNex.Core.Services.Mock.YourCourse.Student
{
	/// <summary>
	/// Returns the mock student search results from the fixed file
	/// YourCourse.StudentSearchResults.json. Query can be set from outside but read only inside
	/// this class.
	/// </summary>
	public class MockStudentSearchService : MockBaseService<List<YourCourseStudentSearchResult>>, IStudentSearchService
	{
		public string Query { private get; set; }

		public override Task<List<YourCourseStudentSearchResult>> LoadMockData() => MockDataHelper.GetMockData<YourCourseStudentSearchResult>(PrefixFilename("YourCourse.StudentSearchResults.json"));

		/// <summary>
		/// Identifier string that overrides the base class MessageType for this mock.
		/// </summary>
		public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.studentsearch";
	}
}
