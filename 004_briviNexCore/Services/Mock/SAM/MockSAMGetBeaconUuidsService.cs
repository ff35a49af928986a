/*
 * Reports no beacon UUIDs: each call builds a new empty list, so a caller that adds to it leaves
 * later calls unaffected.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

using briviNex.Core.Services.Interfaces.SAM;

namespace briviNex.Core.Services.Mock.SAM
{
	public class MockSAMGetBeaconUuidsService : MockBaseService<List<string>>, ISAMGetBeaconUuidsService
	{
		public async override Task<List<string>> LoadMockData()
		{
            return new List<string>();
		}

		public override string MessageType => "uk.ac.melvorix.ac.service.samsession.regions";
	}
}
