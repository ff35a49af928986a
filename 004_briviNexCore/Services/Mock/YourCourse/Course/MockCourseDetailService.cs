/*
 * Loads one course's mock detail from a file named after CourseCode. Code "ABC" gives
 * YourCourse.CourseDetail.ABC.json before PrefixFilename, and there is no fallback file.
 */
using System.Threading.Tasks;

using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Course;

namespace briviNex.Core.Services.Mock.YourCourse.Course
{
	public class MockCourseDetailService : MockBaseService<YourCourseCourse>, ICourseDetailService
	{
		public string CourseCode { private get; set; }

		public override Task<YourCourseCourse> LoadMockData() => MockDataHelper.GetMockDataSingle<YourCourseCourse>(PrefixFilename($"YourCourse.CourseDetail.{CourseCode}.json"));

		/// <summary>
		/// Identifier string that overrides the base class MessageType.
		/// </summary>
		public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.coursedetail";
	}
}
