/*
 * Forwards the four scan methods of a Java CycledLeScanner object to Java when the managed side
 * only sees it as a CycledLeScanner. Each method resolves its ID through class_ref on first use
 * into static fields shared by all invoker instances, then makes a plain virtual JNI call.
 */
using System;

using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service.Scanner {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/CycledLeScanner", DoNotGenerateAcw=true)]
	internal class CycledLeScannerInvoker : CycledLeScanner {

		/// <summary>
		/// Zero until the matching method first runs.
		/// </summary>
		static IntPtr id_deferScanIfNeeded;
		static IntPtr id_finishScan;
		static IntPtr id_startScan;
		static IntPtr id_stopScan;

		/// <summary>
		/// handle refers to an existing Java object; transfer decides whether this wrapper owns
		/// that reference.
		/// </summary>
		public CycledLeScannerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CycledLeScannerInvoker); }
		}

		[Register ("deferScanIfNeeded", "()Z", "GetDeferScanIfNeededHandler")]
		protected override bool DeferScanIfNeeded ()
		{
			if (id_deferScanIfNeeded == IntPtr.Zero)
				id_deferScanIfNeeded = JNIEnv.GetMethodID (class_ref, "deferScanIfNeeded", "()Z");
			try {
				// No ThresholdType check: the virtual call lets Java pick the wrapped object's own
				// implementation.
				return JNIEnv.CallBooleanMethod (Handle, id_deferScanIfNeeded);
			} finally {
			}
		}

		[Register ("finishScan", "()V", "GetFinishScanHandler")]
		protected override void FinishScan ()
		{
			if (id_finishScan == IntPtr.Zero)
				id_finishScan = JNIEnv.GetMethodID (class_ref, "finishScan", "()V");
			try {
				JNIEnv.CallVoidMethod (Handle, id_finishScan);
			} finally {
			}
		}

		[Register ("startScan", "()V", "GetStartScanHandler")]
		protected override void StartScan ()
		{
			if (id_startScan == IntPtr.Zero)
				id_startScan = JNIEnv.GetMethodID (class_ref, "startScan", "()V");
			try {
				JNIEnv.CallVoidMethod (Handle, id_startScan);
			} finally {
			}
		}

		[Register ("stopScan", "()V", "GetStopScanHandler")]
		protected override void StopScan ()
		{
			if (id_stopScan == IntPtr.Zero)
				id_stopScan = JNIEnv.GetMethodID (class_ref, "stopScan", "()V");
			try {
				JNIEnv.CallVoidMethod (Handle, id_stopScan);
			} finally {
			}
		}
	}
}
