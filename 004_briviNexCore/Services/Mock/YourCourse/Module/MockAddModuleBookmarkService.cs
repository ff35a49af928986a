using System;
using System.Threading.Tasks;

using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Module;

namespace briviNex.Core.Services.Mock.YourCourse.Module
{
	/// <summary>
	/// Bookmarks a module by loading its detail file by ModuleId, setting Bookmarked, and storing
	/// it in MockCache under a key made of all three identifiers.
	/// </summary>
	public class MockAddModuleBookmarkService : MockBaseService<YourCourseModule>, IAddModuleBookmarkService
	{
		public string ModuleId { private get; set; }
		public string Occurrence { private get; set; }
		public string PeriodSlot { private get; set; }

		public async override Task<YourCourseModule> LoadMockData()
		{
			var module = await MockDataHelper.GetMockDataSingle<YourCourseModule>(PrefixFilename($"YourCourse.ModuleDetail.{ModuleId}.json"));
			module.Bookmarked = true;

			// ModuleId "M1", Occurrence "A" and PeriodSlot "S1" give "M1-A-S1", and a null part
			// gives an empty segment, as in "M1--S1". MockRemoveModuleBookmarkService builds the
			// same format.
			var key = $"{ModuleId}-{Occurrence}-{PeriodSlot}";
			MockCache.AddedModule(key, module);

			return module;
		}

		public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.modulebookmark.add";
	}
}
