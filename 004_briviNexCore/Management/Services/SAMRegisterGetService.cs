/*
 * Builds the request address for fetching a staff session list, which is parsed as IAskEnquiry
 * items. The address is rebuilt from the current login settings and the session reference each
 * time either is set.
 */
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Live;
using System.Collections.Generic;

namespace briviNex.Core.Management.Services
{
    public class SAMRegisterGetService : BaseGetService<List<IAskEnquiry>>
    {
        private string _sessionRef;

        public string SessionRef
        {
            get { return _sessionRef; }
            // Assigning a session reference rebuilds Url immediately, so set it before the service
            // is queued.
            set
            {
                _sessionRef = value;
                Url = SessionUrl;
            }
        }

        public SAMRegisterGetService()
        {
            // At construction the session reference is still null, which concatenates as an empty
            // path segment.
            Url = SessionUrl;
        }

        /// <summary>
        /// The login id and both keys are read from AppSettings at each evaluation, not captured
        /// once.
        /// </summary>
        private string SessionUrl => "https://sam.university.example/api/v1/v1/staff/" + AppSettings.UserLoginId + "/sessions/" + _sessionRef + "?pk=" + AppSettings.UserPublicKey + "&prk=" + AppSettings.UserPrivateKey;

        public override string MessageType => SAMRegisterGetServiceMessageType;
    }
}
