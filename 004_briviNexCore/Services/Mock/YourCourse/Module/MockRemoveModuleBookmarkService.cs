using System.Threading.Tasks;

using briviNex.Core.Services.Interfaces.YourCourse.Module;

namespace briviNex.Core.Services.Mock.YourCourse.Module
{
	/// <summary>
	/// Unbookmarks a module by passing MockCache.RemovedModule the same three-part key that
	/// MockAddModuleBookmarkService stores under, then returns "Success".
	/// </summary>
	public class MockRemoveModuleBookmarkService : MockBaseService<string>, IRemoveModuleBookmarkService
	{
		public string ModuleId { private get; set; }
		public string Occurrence { private get; set; }
		public string PeriodSlot { private get; set; }

		public async override Task<string> LoadMockData()
		{
			// This format must match the one in MockAddModuleBookmarkService, or the removal
			// targets a different key.
			var key = $"{ModuleId}-{Occurrence}-{PeriodSlot}";
			MockCache.RemovedModule(key);

			return "Success";
		}

		public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.modulebookmark.remove";
	}
}
