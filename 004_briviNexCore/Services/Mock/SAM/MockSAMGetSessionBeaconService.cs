/*
 * Builds a new mock beacon on each call with a fixed UUID, major and minor both 10, and the
 * SessionRef set on this service.
 */
using System.Threading.Tasks;

using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces.SAM;

namespace briviNex.Core.Services.Mock.SAM
{
	public class MockSAMGetSessionBeaconService : MockBaseService<SAMBeacon>, ISAMGetSessionBeaconService
	{
		public string SessionRef { get; set; }

		public async override Task<SAMBeacon> LoadMockData()
		{
            var beacon = new SAMBeacon();
            beacon.UUID = "B9407F30-F5F8-466E-AFF9-25556B57FE6D";
            beacon.Major = 10;
            beacon.Minor = 10;
            // The beacon carries the caller's SessionRef as given; if SessionRef was never set, it
            // stays null.
            beacon.SessionRef = SessionRef;
            return beacon;
		}

		public override string MessageType => "uk.ac.melvorix.ac.service.samsession.beacon";
	}
}
