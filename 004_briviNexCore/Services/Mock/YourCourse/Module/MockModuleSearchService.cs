using System.Collections.Generic;
using System.Threading.Tasks;

using briviNex.Core.Models.General.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Module;

namespace briviNex.Core.Services.Mock.YourCourse.Module
{
	/// <summary>
	/// Returns the mock module search results from the fixed file
	/// YourCourse.ModuleSearchResults.json. Query and SearchByID can be set from outside but read
	/// only inside this class.
	/// </summary>
	public class MockModuleSearchService : MockBaseService<List<YourCourseModuleSearchResult>>, IModuleSearchService
	{
		public string Query { private get; set; }

		public bool SearchByID { private get; set; } = false;

		public override Task<List<YourCourseModuleSearchResult>> LoadMockData() => MockDataHelper.GetMockData<YourCourseModuleSearchResult>(PrefixFilename("YourCourse.ModuleSearchResults.json"));

		/// <summary>
		/// Identifier string that overrides the base class MessageType for this mock.
		/// </summary>
		public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.modulesearch";
	}
}
