/*
 * Binds the Java ExtraDataBeaconTracker, which managed code can create with no argument or with a
 * matchBeaconsByServiceUUID flag, and whose track method takes one Beacon and returns one. Both
 * constructors skip creation when a Java peer is already attached. Otherwise they build the Java
 * object either from the managed subclass type or from a cached constructor method ID on
 * class_ref. Track caches its method ID, dispatches virtually or nonvirtually depending on whether
 * the runtime type is a subclass, and wraps the returned Beacon. Java calls of track reach a
 * managed override through a lazily built delegate and a static trampoline.
 */
using System;
using JavaObject = Java.Lang.Object;
using Android.Runtime;
using Android.Content;
namespace AltBeaconOrg.BoundBeacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ExtraDataBeaconTracker']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/ExtraDataBeaconTracker", DoNotGenerateAcw=true)]
	public class ExtraDataBeaconTracker : global::Java.Lang.Object {
		/// <summary>
		/// Java class handle cached by class_ref after the first lookup.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/ExtraDataBeaconTracker", ref java_class_handle); 
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ExtraDataBeaconTracker); }
		}

		/// <summary>
		/// Wraps an existing Java instance; used by the runtime rather than by callers creating a
		/// new tracker.
		/// </summary>
		protected ExtraDataBeaconTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ExtraDataBeaconTracker']/constructor[@name='ExtraDataBeaconTracker' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ExtraDataBeaconTracker () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means Java already created the object and attached this peer, so
			// creating another Java instance would orphan one of them.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created from its own type so Java sees its Java class and
				// can call its overrides; a plain ExtraDataBeaconTracker uses the cached
				// no-argument constructor ID.
				if (((object) this).GetType () != typeof (ExtraDataBeaconTracker)) {
					SetHandle (
							JNIEnv.StartCreateInstance (((object) this).GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
				} else {
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				}
			} finally {
			}
		}

		/// <summary>
		/// Method ID for the constructor taking a boolean, cached separately from the no-argument
		/// one because the signatures differ.
		/// </summary>
		static IntPtr id_ctor_Z;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ExtraDataBeaconTracker']/constructor[@name='ExtraDataBeaconTracker' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register (".ctor", "(Z)V", "")]
		public unsafe ExtraDataBeaconTracker (bool matchBeaconsByServiceUUID) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				// The flag is packed into the single JValue that the "(Z)V" signature expects; no
				// JNI reference is created, so the finally has nothing to release.
				__args [0] = new JValue (matchBeaconsByServiceUUID);
				if (((object) this).GetType () != typeof (ExtraDataBeaconTracker)) {
					SetHandle (
							JNIEnv.StartCreateInstance (((object) this).GetType (), "(Z)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Z)V", __args);
				} else {
					// Looked up on the first call only; later instances reuse the cached ID.
					if (id_ctor_Z == IntPtr.Zero)
						id_ctor_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Z)V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Z, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Z, __args);
				}
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls of track into a managed override, created on demand by the
		/// handler named in Track's Register attribute.
		/// </summary>
		static Delegate cb_track_Lorg_altbeacon_beacon_Beacon_;
#pragma warning disable 0169
		static Delegate GetTrack_Lorg_altbeacon_beacon_Beacon_Handler ()
		{
			if (cb_track_Lorg_altbeacon_beacon_Beacon_ == null)
				cb_track_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Track_Lorg_altbeacon_beacon_Beacon_);
			return cb_track_Lorg_altbeacon_beacon_Beacon_;
		}

		/// <summary>
		/// Resolves the tracker peer and the incoming Beacon without taking over either reference,
		/// calls Track, and returns the result to Java as a new local reference.
		/// </summary>
		private static IntPtr n_Track_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
		{
			global::AltBeaconOrg.BoundBeacon.Service.ExtraDataBeaconTracker __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.ExtraDataBeaconTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Beacon beacon = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Beacon __ret = __this.Track (beacon);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_track_Lorg_altbeacon_beacon_Beacon_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='ExtraDataBeaconTracker']/method[@name='track' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
		[Register ("track", "(Lorg/altbeacon/beacon/Beacon;)Lorg/altbeacon/beacon/Beacon;", "GetTrack_Lorg_altbeacon_beacon_Beacon_Handler")]
		public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon Track (global::AltBeaconOrg.BoundBeacon.Beacon beacon)
		{
			if (id_track_Lorg_altbeacon_beacon_Beacon_ == IntPtr.Zero)
				id_track_Lorg_altbeacon_beacon_Beacon_ = JNIEnv.GetMethodID (class_ref, "track", "(Lorg/altbeacon/beacon/Beacon;)Lorg/altbeacon/beacon/Beacon;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The Beacon argument travels by its existing handle; Track creates no JNI
				// reference of its own to free.
				__args [0] = new JValue (beacon);

				global::AltBeaconOrg.BoundBeacon.Beacon __ret;
				// For this exact type the call is virtual; for a subclass it is nonvirtual on
				// ThresholdClass so the Java track runs instead of re-entering the managed
				// override. The returned local reference is handed to the Beacon wrapper.
				if (((object) this).GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_track_Lorg_altbeacon_beacon_Beacon_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "track", "(Lorg/altbeacon/beacon/Beacon;)Lorg/altbeacon/beacon/Beacon;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

	}
}
