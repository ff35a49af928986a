using Newtonsoft.Json;
using briviNex.Core.Models.Entities;
using briviNex.Core.Extensions;

namespace briviNex.Core.Models.Entities
{
    /// <summary>
    /// UniqueRef is not overridden, so every LoginEntity has the empty key and equals any other
    /// LoginEntity.
    /// </summary>
    public class LoginEntity : BaseEntity
    {
        /// <summary>
        /// Public Key for SAM
        /// </summary>
        public string PublicKey { get; set; }

        /// <summary>
        /// Private Key for SAM
        /// </summary>
        public string PrivateKey { get; set; }

        /// <summary>
        /// Student | Staff name.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// B-number
        /// </summary>
        public string LoginId { get; set; }
        
        /// <summary>
        /// Student | Staff login
        /// </summary>
        public string PersonType { get; set; }

    }
}
