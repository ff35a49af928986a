namespace briviNex.Core.Models.General
{
    /// <summary>
    /// General representation of a SAM beacon object which contains information sent to an iPause beacon to register to attend
    /// </summary>
    public class SAMBeacon
    {
        /// <summary>
        /// The session reference of the session the beacon represents
        /// </summary>
        public string SessionRef { get; set; }

        /// <summary>
        /// The UUID of the bluetooth beacon 
        /// </summary>
        public string UUID { get; set; }

        /// <summary>
        /// The major number of the bluetooth beacon
        /// </summary>
        public int Major { get; set; }

        /// <summary>
        /// The minor number of the bluetooth beacon
        /// </summary>
        public int Minor { get; set; }
    }
}
