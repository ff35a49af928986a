/*
 * Tells shared code whether the device has a camera feature. Availability is read once when the
 * helper is constructed, and Initialise reports it through the Initialised event before returning.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Hardware;
using Android.Runtime;
using Android.Util;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.General;

[assembly: Xamarin.Forms.Dependency(typeof(briviNex.Droid.Helpers.CameraHelper))]

namespace briviNex.Droid.Helpers
{
    [Android.Runtime.Preserve(AllMembers = true)]
    public class CameraHelper : ICameraHelper
    {
        public event EventHandler<CameraHelperInitialisedEventArgs> Initialised;

        private readonly Context context;

        public CameraHelper()
        {
            this.context = global::Android.App.Application.Context;
            this.IsCameraAvailable = context.PackageManager.HasSystemFeature(PackageManager.FeatureCamera);
        }

        public bool IsCameraAvailable { get; }

        public Task<bool> Initialise()
        {
            // The event is raised synchronously before returning. The task result is true even
            // when no camera exists, so callers must read availability from the event args.
            this.Initialised?.Invoke(this, new CameraHelperInitialisedEventArgs(this, this.IsCameraAvailable));

            return Task.FromResult(true);
        }
    }
}
