/*
 * Loads a single IT help site object, not a list, from ITHelpData.json, shared by all users, and
 * publishes it under its MessageType.
 */
using System.Threading.Tasks;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockITHelpService : MockBaseService<ITHelpSite>, IITHelpService
    {
        public override Task<ITHelpSite> LoadMockData()
            => MockDataHelper.GetMockDataSingle<ITHelpSite>(
                PrefixFilename("ITHelpData.json"));
        
        public override string MessageType => "uk.ac.melvorix.ac.service.ithelp";
    }
}
