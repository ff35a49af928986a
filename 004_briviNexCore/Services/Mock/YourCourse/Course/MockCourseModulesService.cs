/*
 * Returns the mock module list from YourCourse.ModuleList.json, a file name with no variable
 * parts, so every call reads the same file.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Course;

namespace briviNex.Core.Services.Mock.YourCourse.Course
{
	public class MockCourseModulesService : MockBaseService<List<YourCourseModule>>, ICourseModulesService
	{
		public string CourseCode { get; set; }

		public override Task<List<YourCourseModule>> LoadMockData() => MockDataHelper.GetMockData<YourCourseModule>(PrefixFilename("YourCourse.ModuleList.json"));

		/// <summary>
		/// Identifier string that overrides the base class MessageType for this mock.
		/// </summary>
		public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.course.modules";
	}
}
