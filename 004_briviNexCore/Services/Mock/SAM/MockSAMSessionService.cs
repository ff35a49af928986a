/*
 * Loads the mock session list and stamps the first session's When with the local time of the call.
 * The other entries keep the times stored in the file.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Services.Interfaces.SAM;
using System.Linq;

namespace briviNex.Core.Services.Mock.SAM
{
	public class MockSAMSessionService : MockBaseService<List<SAMSession>>, ISAMSessionService
	{
		public async override Task<List<SAMSession>> LoadMockData()
		{
            var items = await MockDataHelper.GetMockData<SAMSession>(PrefixFilename("SAM.Sessions.json"));
            // Formatted with the current culture, unlike the invariant culture used in
            // MockSAMPostBeaconService, so the output can vary with the device settings.
            items.FirstOrDefault().Session.When = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
            return items;
		}

		public override string MessageType => "uk.ac.melvorix.ac.service.samsession";
	}
}
