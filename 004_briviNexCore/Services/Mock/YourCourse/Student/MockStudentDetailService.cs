using System.Threading.Tasks;

using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Student;

namespace briviNex.Core.Services.Mock.YourCourse.Student
{
	/// <summary>
	/// Loads one student's mock detail from a file named after StudentId. Id "123" gives
	/// YourCourse.StudentDetail.123.json before PrefixFilename, with no fallback file.
	/// </summary>
	public class MockStudentDetailService : MockBaseService<YourCourseStudent>, IStudentDetailService
	{
		public string StudentId { private get; set; }

		public override Task<YourCourseStudent> LoadMockData() => MockDataHelper.GetMockDataSingle<YourCourseStudent>(PrefixFilename($"YourCourse.StudentDetail.{StudentId}.json"));

		public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.studentdetail";
	}
}
