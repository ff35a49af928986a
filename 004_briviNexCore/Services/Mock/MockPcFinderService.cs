/*
 * Loads the PC finder campus list from one data file shared by all users and publishes it under
 * the pcfinder MessageType.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities.PcFinder;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockPcFinderService : MockBaseService<List<Campus>>, IPcFinderService
    {
        public override Task<List<Campus>> LoadMockData()
            => MockDataHelper.GetMockData<Campus>(PrefixFilename("PcFinderData.AllBuildings.json"));
        
        public override string MessageType => "uk.ac.melvorix.services.pcfinder";
    }
}
