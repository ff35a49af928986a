namespace briviNex.Core.Models.Messages
{
    /// <summary>
    /// Message about the user's access to data and acceptance of the data protection policy.
    /// </summary>
    public class DPAMessage
    {
        /// <summary>
        /// Does the current users role have access to the data?
        /// </summary>
        public bool HasAccess { get; set; }

        /// <summary>
        /// The users acceptance of the data protection policy.
        /// </summary>
        public bool AcceptedPolicy { get; set; }

        /// <summary>
        /// Has the user declined to accept the data protection act?
        /// </summary>
        public bool TappedDecline { get; set; }

        /// <summary>
        /// Was there an error accepting the data protection policy?
        /// </summary>
        public bool Encountered403 { get; set; }
    }
}
