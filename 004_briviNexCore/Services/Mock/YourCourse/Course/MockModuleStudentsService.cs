using System.Threading.Tasks;
using System.Collections.Generic;

using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Course;
using briviNex.Core.Services.Interfaces.YourCourse.Module;

namespace briviNex.Core.Services.Mock.YourCourse.Course
{
	/// <summary>
	/// Returns the mock module student list from YourCourse.StudentList.json, the same file
	/// MockCourseStudentsService reads. ModuleId, Occurrence and PeriodSlot can be set from outside
	/// but read only inside this class.
	/// </summary>
	public class MockModuleStudentsService : MockBaseService<List<YourCourseStudent>>, IModuleStudentsService
	{
		public string ModuleId { private get; set; }
		public string Occurrence { private get; set; }
		public string PeriodSlot { private get; set; }

		public override Task<List<YourCourseStudent>> LoadMockData() => MockDataHelper.GetMockData<YourCourseStudent>(PrefixFilename("YourCourse.StudentList.json"));

		/// <summary>
		/// Identifier string that overrides the base class MessageType for this mock.
		/// </summary>
		public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.module.students";
	}
}
