/*
 * Binds the Java CycledLeScannerForLollipop scanner so managed code can construct it and drive its
 * defer, start, stop and finish steps over JNI. Construction allocates the Java object, binds it
 * to this managed peer, then runs the Java constructor with the six arguments. Managed calls
 * resolve each Java method ID lazily into static fields shared by every instance. Java-to-managed
 * calls arrive through the static n_ methods, whose delegates are built once by the Get...Handler
 * methods named in the Register attributes.
 */
using System;
using Android.Runtime;
using AltBeaconOrg.Bluetooth;
using Android.Bluetooth;

namespace AltBeaconOrg.BoundBeacon.Service.Scanner {
	/// <summary>
	/// <para>Android implementation for using the new scanning APIs introduced in Lollipop
	///  to support beacon detection on Android version 5.0 and above.</para>
	/// </summary>
	[global::Android.Runtime.Register("org/altbeacon/beacon/service/scanner/CycledLeScannerForLollipop", DoNotGenerateAcw=true)]
	public class CycledLeScannerForLollipop : CycledLeScanner {

		/// <summary>
		/// Holds the Java class reference once class_ref has looked it up; later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/scanner/CycledLeScannerForLollipop", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two overrides identify this binding; a runtime type different from ThresholdType
		/// is a managed subclass and gets non-virtual dispatch below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CycledLeScannerForLollipop); }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer decides ownership of javaReference.
		/// </summary>
		protected CycledLeScannerForLollipop (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_;
		[Register (".ctor", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", "")]
		public unsafe CycledLeScannerForLollipop (global::Android.Content.Context context, long scanPeriod, long betweenScanPeriod, bool backgroundFlag, ICycledLeScanCallback cycledLeScanCallback, global::AltBeaconOrg.Bluetooth.BluetoothCrashResolver crashResolver)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached to this object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Argument order must match the signature string: Context, scan period,
				// between-scan period, background flag, callback, crash resolver.
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (context);
				__args [1] = new JValue (scanPeriod);
				__args [2] = new JValue (betweenScanPeriod);
				__args [3] = new JValue (backgroundFlag);
				__args [4] = new JValue (cycledLeScanCallback);
				__args [5] = new JValue (crashResolver);
				// Subclasses are instantiated from the Java class that GetType() is registered to,
				// not from class_ref, so that their overrides receive Java calls.
				if (GetType () != typeof (CycledLeScannerForLollipop)) {
					// The handle is set between StartCreateInstance and FinishCreateInstance so
					// the managed peer is reachable while the Java constructor runs.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", __args);
					return;
				}

				// Exact type: the constructor ID is resolved from class_ref once and kept in the
				// static field.
				if (id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_, __args);
			} finally {
			}
		}

		static Delegate cb_deferScanIfNeeded;
		static Delegate GetDeferScanIfNeededHandler ()
		{
			if (cb_deferScanIfNeeded == null)
				cb_deferScanIfNeeded = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_DeferScanIfNeeded));
			return cb_deferScanIfNeeded;
		}

		static bool n_DeferScanIfNeeded (IntPtr jnienv, IntPtr native__this)
		{
			// Recovers the managed peer for the Java object without taking ownership of the
			// borrowed reference, then dispatches virtually.
			var scanner = global::Java.Lang.Object.GetObject<CycledLeScannerForLollipop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return scanner.DeferScanIfNeeded ();
		}

		static IntPtr id_deferScanIfNeeded;
		[Register ("deferScanIfNeeded", "()Z", "GetDeferScanIfNeededHandler")]
		protected override bool DeferScanIfNeeded ()
		{
			if (id_deferScanIfNeeded == IntPtr.Zero)
				id_deferScanIfNeeded = JNIEnv.GetMethodID (class_ref, "deferScanIfNeeded", "()Z");
			try {
 					// A subclass gets a non-virtual call on ThresholdClass so that calling base
 					// from its override runs the Java deferScanIfNeeded rather than re-entering
 					// the override; the exact type uses the cached ID with normal virtual
 					// dispatch.
 					if (GetType () == ThresholdType)
 						return JNIEnv.CallBooleanMethod (Handle, id_deferScanIfNeeded);
 					else
 						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deferScanIfNeeded", "()Z"));
			} finally {
			}
		}

		static Delegate cb_finishScan;
		static Delegate GetFinishScanHandler ()
		{
			if (cb_finishScan == null)
				cb_finishScan = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_FinishScan));
			return cb_finishScan;
		}

		static void n_FinishScan (IntPtr jnienv, IntPtr native__this)
		{
			var scanner = global::Java.Lang.Object.GetObject<CycledLeScannerForLollipop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			scanner.FinishScan ();
		}

		static IntPtr id_finishScan;
		[Register ("finishScan", "()V", "GetFinishScanHandler")]
		protected override void FinishScan ()
		{
			if (id_finishScan == IntPtr.Zero)
				id_finishScan = JNIEnv.GetMethodID (class_ref, "finishScan", "()V");
			try {
 					// Dispatch follows the same rule as DeferScanIfNeeded; only the cached-ID path
 					// avoids a method lookup per call.
 					if (GetType () == ThresholdType)
 						JNIEnv.CallVoidMethod (Handle, id_finishScan);
 					else
 						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "finishScan", "()V"));
			} finally {
			}
		}

		static Delegate cb_startScan;
		static Delegate GetStartScanHandler ()
		{
			if (cb_startScan == null)
				cb_startScan = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_StartScan));
			return cb_startScan;
		}

		static void n_StartScan (IntPtr jnienv, IntPtr native__this)
		{
			var scanner = global::Java.Lang.Object.GetObject<CycledLeScannerForLollipop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			scanner.StartScan ();
		}

		static IntPtr id_startScan;
		[Register ("startScan", "()V", "GetStartScanHandler")]
		protected override void StartScan ()
		{
			// Resolved once; later calls skip GetMethodID.
			if (id_startScan == IntPtr.Zero)
				id_startScan = JNIEnv.GetMethodID (class_ref, "startScan", "()V");
			try {
 					// Exact type calls virtually; subclasses call the Java startScan
 					// non-virtually.
 					if (GetType () == ThresholdType)
 						JNIEnv.CallVoidMethod (Handle, id_startScan);
 					else
 						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startScan", "()V"));
			} finally {
			}
		}

		static Delegate cb_stopScan;
		static Delegate GetStopScanHandler ()
		{
			if (cb_stopScan == null)
				cb_stopScan = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_StopScan));
			return cb_stopScan;
		}

		static void n_StopScan (IntPtr jnienv, IntPtr native__this)
		{
			var scanner = global::Java.Lang.Object.GetObject<CycledLeScannerForLollipop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			scanner.StopScan ();
		}

		static IntPtr id_stopScan;
		[Register ("stopScan", "()V", "GetStopScanHandler")]
		protected override void StopScan ()
		{
			// Lazily resolved like the other scan method IDs.
			if (id_stopScan == IntPtr.Zero)
				id_stopScan = JNIEnv.GetMethodID (class_ref, "stopScan", "()V");
			try {
 					// Same exact-type versus subclass dispatch as StartScan.
 					if (GetType () == ThresholdType)
 						JNIEnv.CallVoidMethod (Handle, id_stopScan);
 					else
 						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopScan", "()V"));
			} finally {
			}
		}

	}
}
