/*
 * Mock of the room list for a floor: it reads a JSON file chosen by FloorId, so FloorId 7 reads
 * "FMHelpdeskFormData.RoomsData.7.json" through PrefixFilename. No other filtering is done.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Services.Mock.FMHelpdesk
{
    public class MockFMHelpdeskFormDataRoomsByFloorIdService : MockBaseService<List<FMHelpdeskRoom>>, IFMHelpdeskFormDataRoomsByFloorIdService
    {
        public int FloorId { get; set; }

        public override async Task<List<FMHelpdeskRoom>> LoadMockData()
        {
            return await MockDataHelper.GetMockData<FMHelpdeskRoom>(PrefixFilename($"FMHelpdeskFormData.RoomsData.{FloorId}.json"));
        }

        /// <summary>
        /// The same key as the live rooms-by-floor service.
        /// </summary>
        public override string MessageType => "uk.ac.melvorix.ac.service.fmhelpdeskformdataroomsbyfloorid";

    }
}
