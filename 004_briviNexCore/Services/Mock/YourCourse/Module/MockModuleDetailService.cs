using System.Threading.Tasks;

using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Module;

namespace briviNex.Core.Services.Mock.YourCourse.Module
{
	/// <summary>
	/// Loads one module's mock detail from a file named after ModuleId only. Occurrence and
	/// PeriodSlot play no part in the name, so occurrences of one module share a file.
	/// </summary>
	public class MockModuleDetailService : MockBaseService<YourCourseModule>, IModuleDetailService
	{
		public string ModuleId { private get; set; }
		public string Occurrence { private get; set; }
		public string PeriodSlot { private get; set; }

		public override Task<YourCourseModule> LoadMockData() => MockDataHelper.GetMockDataSingle<YourCourseModule>(PrefixFilename($"YourCourse.ModuleDetail.{ModuleId}.json"));

		/// <summary>
		/// Identifier string that overrides the base class MessageType.
		/// </summary>
		public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.moduledetail";
	}
}
