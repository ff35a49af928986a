/*
 * Asks whether the current user has DPA access with a GET to a path for that user that carries
 * both keys, and parses the JSON reply into a DPAEntity.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class DPAHasAccessService : BaseGetService<DPAEntity>, IDPAHasAccessService
    {
        public override async Task<HttpResponseMessage> SendRequest()
        {
            Url = ICity_Root_Url + "users/" +AppSettings.UserLoginId + "/DPA/hasAccess"
                  + "?prk=" + UserPrivateKey
                  + "&pk=" + UserPublicKey;

            return await base.SendRequest();
        }

        public override string MessageType => DPAHasAccessServiceMessageType;

        /// <summary>
        /// The same rule as DPAAcceptService: same runtime type, MessageType and Url, where both
        /// Url reads go through AppSettings.OnServer.
        /// </summary>
        public override bool Equals(object other)
        {
            return base.Equals(other) 
                && (other as DPAHasAccessService).MessageType == this.MessageType 
                && (other as DPAHasAccessService).Url == this.Url;
        }
    }
}
