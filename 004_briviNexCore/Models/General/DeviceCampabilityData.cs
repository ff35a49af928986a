using System;

namespace briviNex.Core.Models.General
{
    /// <summary>
    /// Simple representation of device capabilities needed to determine the best way to communicate with a bluetooth beacon.
    /// </summary>
    public class DeviceCampabilityData
    {
        /// <summary>
        /// Is Bluetooth switched on?
        /// </summary>
        public bool BluetoothOn { get; set; }
        
        /// <summary>
        /// Can the device communicate with bluetooth low energy beacon?
        /// </summary>
        public bool IsBleSupported { get; set; }
        
        /// <summary>
        /// Are location services turned on?
        /// </summary>
        public bool LocationServicesEnabled { get; set; }
        
        /// <summary>
        /// The operating system of the device
        /// </summary>
        public string OS { get; set; }
        
        /// <summary>
        /// The OS version of the device
        /// </summary>
        public string OSVersion { get; set; }
        
        /// <summary>
        /// The class name of the device
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The users id
        /// </summary>
        public string UserId { get; set; }
    }
}
