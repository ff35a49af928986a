/*
 * Loads the link list for the logged-in user, using the shared LinksData.json when the per-user
 * file cannot be loaded.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockLinksService : MockBaseService<List<Link>>, ILinksService
    {
        public override async Task<List<Link>> LoadMockData()
        {
            // Fall back to default links if required.
            try
            {
                return await MockDataHelper.GetMockData<Link>(AppendUserPrefixFilename("LinksData.json"));
            }
            catch
            {
                // Any exception from the first load leads here, including one from a null login
                // id; a failure here reaches Run and sets HasError.
                return await MockDataHelper.GetMockData<Link>(PrefixFilename("LinksData.json"));
            }
        }

        public override string MessageType => "uk.ac.melvorix.services.link";
    }
}
