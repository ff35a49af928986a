/*
 * Exposes the Java DetectionTracker to managed code through three members: a static Instance
 * property filled by the Java getInstance method, a LastDetectionTime getter returning a Java
 * long, and RecordDetection, which returns nothing. Outgoing calls cache their method IDs in
 * statics and choose virtual or nonvirtual dispatch by comparing the runtime type with
 * ThresholdType. Incoming calls from Java reach managed overrides through lazily built delegates
 * and static n_ trampolines. There is no public constructor, so managed code obtains instances
 * from Instance or by wrapping an existing handle through the protected constructor.
 */
using System;
using JavaObject = Java.Lang.Object;
using Android.Runtime;
using Android.Content;
namespace AltBeaconOrg.BoundBeacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='DetectionTracker']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/DetectionTracker", DoNotGenerateAcw=true)]
	public class DetectionTracker : global::Java.Lang.Object {
		/// <summary>
		/// Java class handle, filled on the first read of class_ref and reused afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/DetectionTracker", ref java_class_handle); 
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DetectionTracker); }
		}

		/// <summary>
		/// Wraps a Java DetectionTracker that already exists, such as the one getInstance returns;
		/// transfer decides whether this wrapper owns the reference.
		/// </summary>
		protected DetectionTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getInstance;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='DetectionTracker']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::AltBeaconOrg.BoundBeacon.Service.DetectionTracker Instance {
			[Register ("getInstance", "()Lorg/altbeacon/beacon/service/DetectionTracker;", "GetGetInstanceHandler")]
			get {
				// Instance is static, so it calls the static Java method on class_ref with no
				// threshold check. The returned local reference is handed to the wrapper that
				// GetObject returns.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lorg/altbeacon/beacon/service/DetectionTracker;");
				try {
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.DetectionTracker> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getLastDetectionTime;
#pragma warning disable 0169
		/// <summary>
		/// Builds, once, the delegate Java uses to reach a managed override of LastDetectionTime.
		/// </summary>
		static Delegate GetGetLastDetectionTimeHandler ()
		{
			if (cb_getLastDetectionTime == null)
				cb_getLastDetectionTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLastDetectionTime);
			return cb_getLastDetectionTime;
		}

		/// <summary>
		/// Finds the managed peer for the Java handle without taking over the reference and returns
		/// its LastDetectionTime as a Java long.
		/// </summary>
		private static long n_GetLastDetectionTime (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.DetectionTracker __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.DetectionTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LastDetectionTime;
		}
#pragma warning restore 0169

		static IntPtr id_getLastDetectionTime;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='DetectionTracker']/method[@name='getLastDetectionTime' and count(parameter)=0]"
		public virtual unsafe long LastDetectionTime {
			[Register ("getLastDetectionTime", "()J", "GetGetLastDetectionTimeHandler")]
			get {
				if (id_getLastDetectionTime == IntPtr.Zero)
					id_getLastDetectionTime = JNIEnv.GetMethodID (class_ref, "getLastDetectionTime", "()J");
				try {

					// A plain DetectionTracker is called virtually; a subclass is called
					// nonvirtually on ThresholdClass so Java's own getLastDetectionTime runs
					// instead of looping back into the managed override.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_getLastDetectionTime);
					else
						return JNIEnv.CallNonvirtualLongMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastDetectionTime", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_recordDetection;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for Java calls of recordDetection, named by the Register attribute on
		/// RecordDetection.
		/// </summary>
		static Delegate GetRecordDetectionHandler ()
		{
			if (cb_recordDetection == null)
				cb_recordDetection = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RecordDetection);
			return cb_recordDetection;
		}

		private static void n_RecordDetection (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.DetectionTracker __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.DetectionTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RecordDetection ();
		}
#pragma warning restore 0169

		static IntPtr id_recordDetection;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='DetectionTracker']/method[@name='recordDetection' and count(parameter)=0]"
		[Register ("recordDetection", "()V", "GetRecordDetectionHandler")]
		public virtual unsafe void RecordDetection ()
		{
			// The method ID is looked up once and cached; the "()V" signature means no arguments
			// and no return value cross JNI.
			if (id_recordDetection == IntPtr.Zero)
				id_recordDetection = JNIEnv.GetMethodID (class_ref, "recordDetection", "()V");
			try {

				// Same dispatch rule as LastDetectionTime: virtual for this exact type, nonvirtual
				// on ThresholdClass for subclasses.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_recordDetection);
				else
					JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "recordDetection", "()V"));
			} finally {
			}
		}
	}
}
