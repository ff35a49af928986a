/*
 * Camera contract: Initialise reports success as a bool and also raises Initialised with event
 * arguments.
 */
using briviNex.Core.Models.General;
using System;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface ICameraHelper
    {
        bool IsCameraAvailable { get; }

        Task<bool> Initialise();
        event EventHandler<CameraHelperInitialisedEventArgs> Initialised;
    }
}
