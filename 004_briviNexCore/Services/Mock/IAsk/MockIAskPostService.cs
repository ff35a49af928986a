/*
 * Echoes back the enquiry the caller assigned to Enquiry, as the same instance, without reading
 * any mock file; if Enquiry was never set the result is null.
 */
using System.Threading.Tasks;

using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.IAsk;

namespace briviNex.Core.Services.Mock.IAsk
{
	public class MockIAskPostService : MockBaseService<IAskEnquiry>, IIAskPostService
	{
		public IAskEnquiry Enquiry { get; set; }

		public async override Task<IAskEnquiry> LoadMockData()
		{
			return Enquiry;
		}

		public override string MessageType => "uk.ac.melvorix.service.iaskpost";
	}
}
