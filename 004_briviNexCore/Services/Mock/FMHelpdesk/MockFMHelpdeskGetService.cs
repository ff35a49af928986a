/*
 * Mock of the FM helpdesk enquiry list, which prefers a file for the current user over a shared
 * one.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Services.Mock.FMHelpdesk
{
    public class MockFMHelpdeskGetService : MockBaseService<List<FMHelpdeskEnquiry>>, IFMHelpdeskGetService
    {
        public override async Task<List<FMHelpdeskEnquiry>> LoadMockData()
        {
            try
            {
                // AppendUserPrefixFilename selects the file for the current user; any exception
                // from this load falls back to the shared "RMEstatesData.json" through
                // PrefixFilename.
                return await MockDataHelper.GetMockData<FMHelpdeskEnquiry>(AppendUserPrefixFilename("RMEstatesData.json"));
            }
            catch
            {
                // An exception from this fallback is not caught and reaches the caller.
                return await MockDataHelper.GetMockData<FMHelpdeskEnquiry>(PrefixFilename("RMEstatesData.json"));
            }
        }

        public override string MessageType => "uk.ac.melvorix.ac.service.fmhelpdeskget";

    }
}
