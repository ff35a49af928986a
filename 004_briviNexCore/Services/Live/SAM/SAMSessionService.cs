/*
 * Lists the attendance sessions through a GET. Unlike the other staff paths in this document, the
 * URL holds no login id, and only the key pair changes between users.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Services.Interfaces.SAM;

namespace briviNex.Core.Services.Live.SAM
{
    public class SAMSessionService : BaseGetService<List<SAMSession>>, ISAMSessionService
    {
        public override Task<HttpResponseMessage> SendRequest()
        {
            // There is no per-call input, so every call sends the same request for the current
            // keys.
            Url  = $"https://attendance.example/api/v1/staff/sessions?pk={UserPublicKey}&prk={UserPrivateKey}";
            return base.SendRequest();
        }

        public override string MessageType => SAMSessionServiceMessageType;
    }
}
