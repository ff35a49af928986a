/*
 * Loads the mock iAsk enquiry list, first trying a user-specific name from
 * AppendUserPrefixFilename and then the PrefixFilename name.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.IAsk;

namespace briviNex.Core.Services.Mock.IAsk
{
	public class MockIAskGetService : MockBaseService<List<IAskEnquiry>>, IIAskGetService
	{
		public async override Task<List<IAskEnquiry>> LoadMockData()
		{
			try
			{
				// The await sits inside the try, so a failure at any point while loading the user
				// file sends control to the fallback.
				return await MockDataHelper.GetMockData<IAskEnquiry>(AppendUserPrefixFilename("iAskData.json"));
			}
			catch (Exception ex)
			{
				return await MockDataHelper.GetMockData<IAskEnquiry>(PrefixFilename("iAskData.json"));
			}
		}

		public override string MessageType => "uk.ac.melvorix.service.iaskget";
	}
}
