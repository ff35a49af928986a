/*
 * Loads the logged-in user's print data, trying the per-user file before the generic one.
 */
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockPrintService : MockBaseService<PrintData>, IPrintService
    {
        public override async Task<PrintData> LoadMockData()
        {
            try
            {
                // A null login id also throws inside this try and so falls back; a failure in the
                // fallback reaches Run and sets HasError.
                return await MockDataHelper.GetMockDataSingle<PrintData>(
                    AppendUserPrefixFilename("PrintData.json"));
            }
            catch
            {
                // Fallback to generic file if this doesn't work.
                return await MockDataHelper.GetMockDataSingle<PrintData>(
                    PrefixFilename("PrintData.json"));
            }
        }

        public override string MessageType => "uk.ac.melvorix.services.print";
    }
}
