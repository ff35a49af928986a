using System;

using briviNex.Core.Interfaces;

namespace briviNex.Core.Models.General
{
    /// <summary>
    /// Event data raised once a camera helper has been initialised
    /// </summary>
    public class CameraHelperInitialisedEventArgs : EventArgs
    {
        #region Fields

        private ICameraHelper _helper;
        private bool _available;

        #endregion

        #region Constructor

        /// <summary>
        /// Both values are fixed here. The properties have no setters, so every handler of the
        /// event sees the same helper and availability flag.
        /// </summary>
        public CameraHelperInitialisedEventArgs(ICameraHelper helper, bool available)
        {
            _helper = helper;
            _available = available;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The initialised camera helper
        /// </summary>
        public ICameraHelper Helper => _helper;

        /// <summary>
        /// Whether the camera is available
        /// </summary>
        public bool Available => _available;

        #endregion
    }
}
