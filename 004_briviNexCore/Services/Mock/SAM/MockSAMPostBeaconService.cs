/*
 * Answers a beacon registration with a mock response that echoes BeaconInfo and expires ten
 * minutes after the local time of the call.
 */
using System;
using System.Threading.Tasks;

using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces.SAM;

namespace briviNex.Core.Services.Mock.SAM
{
	public class MockSAMPostBeaconService : MockBaseService<SAMBeaconRegistrationRepsonse>, ISAMPostBeaconService
	{
		public SAMBeacon BeaconInfo { get; set; }

		public async override Task<SAMBeaconRegistrationRepsonse> LoadMockData()
		{
            var response = new SAMBeaconRegistrationRepsonse
            {
                beaconInfo = this.BeaconInfo,
            };
            var current = DateTime.Now;
			current = current.AddMinutes(10);
			// With the invariant culture the separators and digits do not vary by culture; a call
			// at 09:55 gives an HH:mm part of 10:05, and the date moves forward after 23:50.
			response.ExpiryTime = current.ToString("dd/MM/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            response.SessionId = "";
			response.SessionName = "Mock Session";
			response.SessionRef = "";
            return response;
		}

		public override string MessageType => "uk.ac.melvorix.ac.service.samsession.beacon.post";
	}
}
