using System.Threading.Tasks;

using briviNex.Core.Services.Interfaces.YourCourse.Course;

namespace briviNex.Core.Services.Mock.YourCourse.Course
{
	/// <summary>
	/// Unbookmarks a course by passing CourseCode to MockCache.RemovedCourse, then returns the
	/// literal "Success" whatever the cache did with it.
	/// </summary>
	public class MockRemoveCourseBookmarkService : MockBaseService<string>, IRemoveCourseBookmarkService
	{
		public string CourseCode { private get; set; }

		public async override Task<string> LoadMockData()
		{
			MockCache.RemovedCourse(CourseCode);

			return "Success";
		}

		/// <summary>
		/// Identifier string that overrides the base class MessageType.
		/// </summary>
		public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.coursebookmark.remove";
	}
}
