using System.Threading.Tasks;
using System.Collections.Generic;

using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Course;

namespace briviNex.Core.Services.Mock.YourCourse.Course
{
	/// <summary>
	/// Returns the mock course student list from YourCourse.StudentList.json, the same file that
	/// MockModuleStudentsService reads. The four properties can be set from outside but read only
	/// inside this class.
	/// </summary>
	public class MockCourseStudentsService : MockBaseService<List<YourCourseStudent>>, ICourseStudentsService
	{
		public string CourseCode { private get; set; }
		public string Year { private get; set; }
		public string AttendanceMode { private get; set; }
		public string Occurrences { private get; set; }

		public override Task<List<YourCourseStudent>> LoadMockData() => MockDataHelper.GetMockData<YourCourseStudent>(PrefixFilename("YourCourse.StudentList.json"));

		/// <summary>
		/// Identifier string that overrides the base class MessageType for this mock.
		/// </summary>
		public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.course.students";
	}
}
