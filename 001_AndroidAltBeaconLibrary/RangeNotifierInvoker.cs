/*
 * Wraps a Java object that implements org.altbeacon.beacon.RangeNotifier in the same way as the
 * monitor invoker: a validated handle, a global class ref, a lazily cached method ID and a cached
 * delegate for the static callback. Its one method carries a beacon collection. That collection is
 * converted between a Java collection handle and ICollection<Beacon> in each direction.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace AltBeaconOrg.BoundBeacon {

	[global::Android.Runtime.Register ("org/altbeacon/beacon/RangeNotifier", DoNotGenerateAcw=true)]
	internal class IRangeNotifierInvoker : global::Java.Lang.Object, global::AltBeaconOrg.BoundBeacon.IRangeNotifier {

		/// <summary>
		/// Interface class used only by Validate and set once at type initialisation.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/altbeacon/beacon/RangeNotifier");

		/// <summary>
		/// Owned global ref to the object's concrete class, released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new IRangeNotifier GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.IRangeNotifier> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming the actual Java class, before the base constructor
		/// can wrap a handle that does not implement RangeNotifier.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.altbeacon.beacon.RangeNotifier"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroed after deletion so a second Dispose does not delete the same global ref again.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IRangeNotifierInvoker); }
		}

		public IRangeNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class ref is promoted to a global ref so method IDs can still be looked up
			// on it after this JNI frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and keeps it in the static field above.
		/// </summary>
		static Delegate GetDidRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ == null)
				cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DidRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_);
			return cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_;
		}

		static void n_DidRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacons, IntPtr native_region)
		{
			global::AltBeaconOrg.BoundBeacon.IRangeNotifier __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.IRangeNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The beacons handle is wrapped, not taken over: DoNotTransfer leaves it owned by the
			// Java caller.
			global::System.Collections.Generic.ICollection<global::AltBeaconOrg.BoundBeacon.Beacon> beacons = global::Android.Runtime.JavaCollection<global::AltBeaconOrg.BoundBeacon.Beacon>.FromJniHandle (native_beacons, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.DidRangeBeaconsInRegion (beacons, region);
		}
#pragma warning restore 0169

		/// <summary>
		/// Stays zero until the first call looks it up on class_ref.
		/// </summary>
		IntPtr id_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_;
		public unsafe void DidRangeBeaconsInRegion (global::System.Collections.Generic.ICollection<global::AltBeaconOrg.BoundBeacon.Beacon> beacons, global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "didRangeBeaconsInRegion", "(Ljava/util/Collection;Lorg/altbeacon/beacon/Region;)V");
			// ToLocalJniHandle creates a local ref that this method owns, and it must exist before
			// the JValue slots are filled.
			IntPtr native_beacons = global::Android.Runtime.JavaCollection<global::AltBeaconOrg.BoundBeacon.Beacon>.ToLocalJniHandle (beacons);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_beacons);
			__args [1] = new JValue (region);
			JNIEnv.CallVoidMethod (Handle, id_didRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_, __args);
			// Frees that local ref after the call so that repeated calls do not pile up local
			// references.
			JNIEnv.DeleteLocalRef (native_beacons);
		}

	}

}
