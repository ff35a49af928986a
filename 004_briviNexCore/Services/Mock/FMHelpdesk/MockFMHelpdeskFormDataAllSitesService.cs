/*
 * Supplies mock FM helpdesk sites the same way, from the fixed name
 * FMHelpdeskFormData.SitesData.json passed through PrefixFilename.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Services.Mock.FMHelpdesk
{
	public class MockFMHelpdeskFormDataAllSitesService : MockBaseService<List<FMHelpdeskSite>>, IFMHelpdeskFormDataAllSitesService
	{
		public override Task<List<FMHelpdeskSite>> LoadMockData() => MockDataHelper.GetMockData<FMHelpdeskSite>(PrefixFilename("FMHelpdeskFormData.SitesData.json"));

		/// <summary>
		/// Identifier string that overrides the base class MessageType for this mock.
		/// </summary>
		public override string MessageType => "uk.ac.melvorix.ac.service.fmhelpdeskformdataallsites";
	}
}
