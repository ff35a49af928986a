using Newtonsoft.Json;

namespace briviNex.Core.Models.General
{
    public class SAMBeaconRegistrationRepsonse
    {
        /// <summary>
        /// The time of the response
        /// </summary>
        public string ExpiryTime { get; set; }

        /// <summary>
        /// The sesison title
        /// </summary>
        public string SessionName { get; set; }

        /// <summary>
        /// The session reference
        /// </summary>
        public string SessionRef { get; set; }

        /// <summary>
        /// The session Id
        /// </summary>
        public string SessionId { get; set; }

        /// <summary>
        /// Ignored by Newtonsoft.Json in both directions, so after deserialising this stays null
        /// unless assigned in code.
        /// </summary>
        [JsonIgnore]
        public SAMBeacon beaconInfo { get; set; }
    }
}
