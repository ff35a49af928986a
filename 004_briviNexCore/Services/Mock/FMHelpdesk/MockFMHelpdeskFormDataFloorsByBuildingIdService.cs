/*
 * Mock of the floor list for a building: it reads a JSON file chosen by BuildingId, so BuildingId
 * 12 reads "FMHelpdeskFormData.FloorsData.12.json" through PrefixFilename. No other filtering is
 * done.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Services.Mock.FMHelpdesk
{
    public class MockFMHelpdeskFormDataFloorsByBuildingIdService : MockBaseService<List<FMHelpdeskFloor>>, IFMHelpdeskFormDataFloorsByBuildingIdService
    {
        public int BuildingId { get; set; }

        public override async Task<List<FMHelpdeskFloor>> LoadMockData()
        {
            return await MockDataHelper.GetMockData<FMHelpdeskFloor>(PrefixFilename($"FMHelpdeskFormData.FloorsData.{BuildingId}.json"));
        }

        /// <summary>
        /// The same key as the live floors-by-building service.
        /// </summary>
        public override string MessageType => "uk.ac.melvorix.ac.service.fmhelpdeskformdatafloorsbybuildingid";

    }
}
