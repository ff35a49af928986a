using System.Threading.Tasks;

using briviNex.Core.Services.Interfaces.YourCourse.Student;

namespace briviNex.Core.Services.Mock.YourCourse.Student
{
	/// <summary>
	/// Unbookmarks a student by passing StudentId to MockCache.RemovedStudent, then returns the
	/// literal "Success" whatever the cache did with it.
	/// </summary>
	public class MockRemoveStudentBookmarkService : MockBaseService<string>, IRemoveStudentBookmarkService
	{
		public string StudentId { private get; set; }

		public async override Task<string> LoadMockData()
		{
			MockCache.RemovedStudent(StudentId);

			return "Success";
		}

		public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.studentbookmark.remove";
	}
}
