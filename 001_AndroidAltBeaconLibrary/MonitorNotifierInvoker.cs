/*
 * Wraps a Java object that implements org.altbeacon.beacon.MonitorNotifier so managed code can
 * call it through IMonitorNotifier. The constructor checks the handle against the interface class
 * and keeps a global reference to the object's own class. Each outgoing method looks up its Java
 * method ID on that class on first use, packs its arguments into JValues and calls through JNI.
 * The static n_ methods run the other way: they turn raw JNI handles into managed objects and
 * forward to the IMonitorNotifier the target handle resolves to, through delegates cached by the
 * Get...Handler methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AltBeaconOrg.BoundBeacon {
	[global::Android.Runtime.Register ("org/altbeacon/beacon/MonitorNotifier", DoNotGenerateAcw=true)]
	internal class IMonitorNotifierInvoker : global::Java.Lang.Object, global::AltBeaconOrg.BoundBeacon.IMonitorNotifier {

		/// <summary>
		/// Resolved once when the type is initialised; Validate tests every handle against this
		/// interface class rather than against an implementing class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/altbeacon/beacon/MonitorNotifier");

		/// <summary>
		/// Global reference to the wrapped object's concrete class, owned by this instance: created
		/// in the constructor, used for method ID lookups and deleted in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new IMonitorNotifier GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.IMonitorNotifier> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle to an object that does not implement
		/// the interface throws InvalidCastException before anything is wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.altbeacon.beacon.MonitorNotifier"));
			return handle;
		}

		/// <summary>
		/// Deleting the class ref and then zeroing it makes a repeated Dispose skip the delete
		/// instead of freeing the same global ref twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMonitorNotifierInvoker); }
		}

		public IMonitorNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local ref that is valid only in the current JNI frame, so
			// it is promoted to a global ref and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built on first request and kept in this static field, so every request gets the same
		/// delegate and the field keeps it reachable.
		/// </summary>
		static Delegate cb_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetDidDetermineStateForRegion_ILorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ == null)
				cb_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_DidDetermineStateForRegion_ILorg_altbeacon_beacon_Region_);
			return cb_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_;
		}

		/// <summary>
		/// Both handles use DoNotTransfer, so the caller keeps ownership and the wrappers obtained
		/// here do not release the Java references.
		/// </summary>
		static void n_DidDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, int state, IntPtr native_region)
		{
			global::AltBeaconOrg.BoundBeacon.IMonitorNotifier __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.IMonitorNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.DidDetermineStateForRegion (state, region);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance because it is looked up on this instance's class_ref; IntPtr.Zero
		/// means it has not been looked up yet.
		/// </summary>
		IntPtr id_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_;
		public unsafe void DidDetermineStateForRegion (int state, global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "didDetermineStateForRegion", "(ILorg/altbeacon/beacon/Region;)V");
			// Slot order must match the signature (ILorg/altbeacon/beacon/Region;)V, with the int
			// state in slot 0 and the region in slot 1.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (state);
			__args [1] = new JValue (region);
			JNIEnv.CallVoidMethod (Handle, id_didDetermineStateForRegion_ILorg_altbeacon_beacon_Region_, __args);
		}

		static Delegate cb_didEnterRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		/// <summary>
		/// Same caching as the state callback, here wrapping the three-argument n_DidEnterRegion.
		/// </summary>
		static Delegate GetDidEnterRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_didEnterRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_didEnterRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DidEnterRegion_Lorg_altbeacon_beacon_Region_);
			return cb_didEnterRegion_Lorg_altbeacon_beacon_Region_;
		}

		/// <summary>
		/// Forwards a region entry to the managed notifier, wrapping the region without taking
		/// ownership of its handle.
		/// </summary>
		static void n_DidEnterRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::AltBeaconOrg.BoundBeacon.IMonitorNotifier __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.IMonitorNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.DidEnterRegion (region);
		}
#pragma warning restore 0169

		IntPtr id_didEnterRegion_Lorg_altbeacon_beacon_Region_;
		/// <summary>
		/// Makes a one-argument call with signature (Lorg/altbeacon/beacon/Region;)V, using the
		/// method ID cached in the field above.
		/// </summary>
		public unsafe void DidEnterRegion (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_didEnterRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_didEnterRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "didEnterRegion", "(Lorg/altbeacon/beacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (region);
			JNIEnv.CallVoidMethod (Handle, id_didEnterRegion_Lorg_altbeacon_beacon_Region_, __args);
		}

		static Delegate cb_didExitRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetDidExitRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_didExitRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_didExitRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DidExitRegion_Lorg_altbeacon_beacon_Region_);
			return cb_didExitRegion_Lorg_altbeacon_beacon_Region_;
		}

		/// <summary>
		/// Mirrors the entry callback, but for a region exit.
		/// </summary>
		static void n_DidExitRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::AltBeaconOrg.BoundBeacon.IMonitorNotifier __this = global::Java.Lang.Object.GetObject<AltBeaconOrg.BoundBeacon.IMonitorNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.DidExitRegion (region);
		}
#pragma warning restore 0169

		IntPtr id_didExitRegion_Lorg_altbeacon_beacon_Region_;
		/// <summary>
		/// Looks up didExitRegion once per instance, then passes the single region argument through
		/// JNI.
		/// </summary>
		public unsafe void DidExitRegion (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_didExitRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_didExitRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "didExitRegion", "(Lorg/altbeacon/beacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (region);
			JNIEnv.CallVoidMethod (Handle, id_didExitRegion_Lorg_altbeacon_beacon_Region_, __args);
		}

	}

}
