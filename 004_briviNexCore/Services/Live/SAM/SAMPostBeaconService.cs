/*
 * Registers a beacon by POSTing its UUID, Major and Minor as a URL-encoded form to the SAM beacons
 * path. It expects a registration response back. Equals builds on the base comparison and also
 * requires the same three beacon values.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces.SAM;

namespace briviNex.Core.Services.Live.SAM
{
    public class SAMPostBeaconService : BasePostService<SAMBeaconRegistrationRepsonse>, ISAMPostBeaconService
    {
        public SAMBeacon BeaconInfo { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"{SAM_API_Root_Url}{$"beacons?pk={UserPublicKey}&prk={UserPrivateKey}"}";

            PostContent = new FormUrlEncodedContent(new []
            {
                new System.Collections.Generic.KeyValuePair<string, string>("UUID", BeaconInfo.UUID),
                new System.Collections.Generic.KeyValuePair<string, string>("Major", $"{BeaconInfo.Major}"),
                new System.Collections.Generic.KeyValuePair<string, string>("Minor", $"{BeaconInfo.Minor}")
            });

            return base.SendRequest();
        }

        public override bool Equals(object other)
        {
            // Short-circuit && means the cast and the beacon field checks run only after
            // base.Equals has returned true. BeaconInfo must be set on both instances.
            return base.Equals(other) && ((SAMPostBeaconService)other).BeaconInfo.UUID == BeaconInfo.UUID && ((SAMPostBeaconService)other).BeaconInfo.Major == BeaconInfo.Major && ((SAMPostBeaconService)other).BeaconInfo.Minor == BeaconInfo.Minor;
        }

        public override string MessageType => SAMPostBeaconServiceMessageType;
    }
}
