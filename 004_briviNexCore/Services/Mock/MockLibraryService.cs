/*
 * Loads the logged-in user's library record from a per-user file, with no shared fallback.
 */
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockLibraryService : MockBaseService<Library>, ILibraryService
    {
        public override async Task<Library> LoadMockData()
        {
            try
            {
                return await MockDataHelper.GetMockDataSingle<Library>(
                    AppendUserPrefixFilename("LibraryData.json"));
            }
            catch
            {
                // The failure is reported here instead of reaching Run's catch, so Complete still
                // sends HasError true with null Data.
                HasError = true;
                return null;
            }
        }

        public override string MessageType => "uk.ac.melvorix.services.library";
    }
}
