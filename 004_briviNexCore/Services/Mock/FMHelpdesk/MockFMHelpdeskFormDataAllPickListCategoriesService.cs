/*
 * Supplies mock FM helpdesk pick-list categories by passing a fixed JSON file name through
 * PrefixFilename to MockDataHelper.GetMockData and handing back its task directly.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Services.Mock.FMHelpdesk
{
	public class MockFMHelpdeskFormDataAllPickListCategoriesService : MockBaseService<List<FMHelpdeskPickListCategory>>, IFMHelpdeskFormDataAllPickListCategoriesService
	{
		public override Task<List<FMHelpdeskPickListCategory>> LoadMockData() => MockDataHelper.GetMockData<FMHelpdeskPickListCategory>(PrefixFilename("FMHelpdeskFormData.PickListCategories.json"));

		/// <summary>
		/// Identifier string that overrides the base class MessageType for this mock.
		/// </summary>
		public override string MessageType => "uk.ac.melvorix.ac.service.fmhelpdeskformdataallpicklistcategories";
	}
}
