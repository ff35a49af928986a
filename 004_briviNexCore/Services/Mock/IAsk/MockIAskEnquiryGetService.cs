/*
 * Loads one mock iAsk enquiry from a file named after EnquiryId, and falls back to the generic
 * enquiry file if that attempt throws.
 */
using System;
using System.Threading.Tasks;

using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.IAsk;

namespace briviNex.Core.Services.Mock.IAsk
{
	public class MockIAskEnquiryGetService : MockBaseService<IAskEnquiry>, IIAskEnquiryGetService
	{
		public string EnquiryId { get; set; }

		public override Task<IAskEnquiry> LoadMockData()
		{
			try
			{
				// EnquiryId "42" gives iAskData.Enquiry.42.json; the task is returned without
				// await, so only exceptions thrown while the call starts reach the catch.
				return MockDataHelper.GetMockDataSingle<IAskEnquiry>(PrefixFilename($"iAskData.Enquiry.{EnquiryId}.json"));
			}
			catch (Exception)
			{
				return MockDataHelper.GetMockDataSingle<IAskEnquiry>(PrefixFilename("iAskData.Enquiry.json"));
			}
		}

		public override string MessageType => "uk.ac.melvorix.service.iaskenquiryget";
	}
}
