/*
 * Fetches the beacon linked to one attendance session of the signed-in staff member through a GET.
 * SessionRef picks the session, and the result is a single SAMBeacon.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces.SAM;

namespace briviNex.Core.Services.Live.SAM
{
    public class SAMGetSessionBeaconService : BaseGetService<SAMBeacon>, ISAMGetSessionBeaconService
    {
        public string SessionRef { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
                // Unlike the beacon services built on SAM_API_Root_Url, this URL names its host
                // directly.
                Url  = $"https://attendance.example/api/v1/staff/{AppSettings.UserLoginId}/sessions/{SessionRef}/beacon?pk={UserPublicKey}&prk={UserPrivateKey}";
            return base.SendRequest();
        }

        public override string MessageType => SAMSessionBeaconServiceMessageType;
    }
}
