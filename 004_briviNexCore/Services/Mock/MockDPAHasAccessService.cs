/*
 * Loads the per-user DPA record and overrides its AcceptedPolicy with the cached acceptance flag
 * once MockDPAAcceptService has set it.
 */
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
	public class MockDPAHasAccessService : MockBaseService<DPAEntity>, IDPAHasAccessService
    {
        public override string MessageType => "uk.ac.melvorix.ac.service.dpa.hasaccess";

        public override async Task<DPAEntity> LoadMockData()
        {
            var dpa = await MockDataHelper.GetMockDataSingle<DPAEntity>(
                AppendUserPrefixFilename("DPA.json"));

            // While the cached flag is null, the value from the file stands.
            dpa.AcceptedPolicy = MockCache.HasAcceptedDPAPolicy ?? dpa.AcceptedPolicy;

            return dpa;
        }
    }
}
