using System.Collections.Generic;
using System.Threading.Tasks;

using briviNex.Core.Models.General.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Course;

namespace briviNex.Core.Services.Mock.YourCourse.Course
{
	/// <summary>
	/// Returns the mock course search results from the fixed file
	/// YourCourse.CourseSearchResults.json. Query and SearchByID can be set from outside but read
	/// only inside this class.
	/// </summary>
	public class MockCourseSearchService : MockBaseService<List<YourCourseCourseSearchResult>>, ICourseSearchService
	{
		public string Query { private get; set; }

		public bool SearchByID { private get; set; } = false;

		public override Task<List<YourCourseCourseSearchResult>> LoadMockData() => MockDataHelper.GetMockData<YourCourseCourseSearchResult>(PrefixFilename("YourCourse.CourseSearchResults.json"));

		/// <summary>
		/// Identifier string that overrides the base class MessageType for this mock.
		/// </summary>
		public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.coursesearch";
	}
}
