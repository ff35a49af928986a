/*
 * Mock of the building list for a site: it reads a JSON file chosen by SiteId, so SiteId 3 reads
 * "FMHelpdeskFormData.BuildingsData.3.json" through PrefixFilename. No other filtering is done.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Services.Mock.FMHelpdesk
{
    public class MockFMHelpdeskFormDataBuildingBySiteIdService : MockBaseService<List<FMHelpdeskBuilding>>, IFMHelpdeskFormDataBuildingBySiteIdService
    {
        public int SiteId { get; set; }

        public override async Task<List<FMHelpdeskBuilding>> LoadMockData()
        {
            return await MockDataHelper.GetMockData<FMHelpdeskBuilding>(PrefixFilename($"FMHelpdeskFormData.BuildingsData.{SiteId}.json"));
        }

        /// <summary>
        /// The same key as the live building-by-site service.
        /// </summary>
        public override string MessageType => "uk.ac.melvorix.ac.service.fmhelpdeskformdatabuildingbysiteid";

    }
}
