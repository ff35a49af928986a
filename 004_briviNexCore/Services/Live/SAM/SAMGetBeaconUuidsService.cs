/*
 * Fetches the list of beacon UUID strings through a GET. The URL joins the inherited
 * SAM_API_Root_Url prefix to a relative path; the nested interpolated string only produces that
 * path, with the public key before the private key.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Services.Interfaces.SAM;

namespace briviNex.Core.Services.Live.SAM
{
    public class SAMGetBeaconUuidsService : BaseGetService<List<string>>, ISAMGetBeaconUuidsService
    {
        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"{SAM_API_Root_Url}{$"beacons/uuids?pk={UserPublicKey}&prk={UserPrivateKey}"}";
            return base.SendRequest();
        }

        public override string MessageType => SAMGetBeaconUuidsServiceMessageType;
    }
}
