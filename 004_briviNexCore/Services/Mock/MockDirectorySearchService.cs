/*
 * Loads a fixed list of user profiles from DirectorySearchData.json and publishes it under the
 * directory search MessageType through the base Run and Complete.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockDirectorySearchService : MockBaseService<List<UserProfile>>, IDirectorySearchService
    {
        public string Query { get; set; }

        public override Task<List<UserProfile>> LoadMockData()
            => MockDataHelper.GetMockData<UserProfile>(
                PrefixFilename("DirectorySearchData.json"));

        public override string MessageType => "uk.ac.melvorix.services.directorysearch";
    }
}
