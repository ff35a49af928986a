/*
 * Loads a single YourDay object for the logged-in user from the per-user data file, or else from
 * the shared one.
 */
using System;
using System.Threading.Tasks;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockYourDayService : MockBaseService<YourDay>, IYourDayService
    {
        public override async Task<YourDay> LoadMockData()
        {
            // Fall back to default data if required.
            try
            {
                return await MockDataHelper.GetMockDataSingle<YourDay>(AppendUserPrefixFilename("YourDayData.json"));
            }
            catch (Exception)
            {
                // Reached on any exception from the per-user load, including a null login id; a
                // failure here goes to Run, which sets HasError.
                return await MockDataHelper.GetMockDataSingle<YourDay>(PrefixFilename("YourDayData.json"));
            }
        }

        public override string MessageType => "uk.ac.melvorix.services.yourday";
    }
}
