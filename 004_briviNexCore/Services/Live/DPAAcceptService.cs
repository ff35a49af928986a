/*
 * Records the current user's DPA acceptance with a PUT to a path for that user, keys in the query;
 * the reply is kept as raw text.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class DPAAcceptService  : BasePutService<string>, IDPAAcceptService
    {
        public override async Task<HttpResponseMessage> SendRequest()
        {
            Url = ICity_Root_Url + "users/" + AppSettings.UserLoginId + "/DPA/accept"
                + "?prk=" + UserPrivateKey
                + "&pk=" + UserPublicKey;

            return await base.SendRequest();
        }

        public override string MessageType => DPAAcceptServiceMessageType;

        /// <summary>
        /// Equal only to another DPAAcceptService with the same MessageType and Url; the casts
        /// cannot yield null once base.Equals has passed, because that already required the same
        /// runtime type.
        /// </summary>
        public override bool Equals(object other)
        {
            return base.Equals(other) 
                && (other as DPAAcceptService).MessageType == this.MessageType 
                && (other as DPAAcceptService).Url == this.Url;
        }
    }
}
