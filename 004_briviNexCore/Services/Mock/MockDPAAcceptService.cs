/*
 * Records policy acceptance in the shared mock cache, where MockDPAHasAccessService reads it;
 * LoadMockData runs synchronously because it awaits nothing.
 */
using System.Threading.Tasks;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
	public class MockDPAAcceptService : MockBaseService<string>, IDPAAcceptService
    {
        public override string MessageType => "uk.ac.melvorix.ac.service.dpa.accept";

        public override async Task<string> LoadMockData()
        {
            MockCache.HasAcceptedDPAPolicy = true;

            return "";
        }
    }
}
