/*
 * Binds the Java DistinctPacketDetector, exposing its clearDetections and isPacketDistinct methods
 * and its protected set field to managed code over JNI. Managed wrappers cache method and field
 * IDs in statics and call Java, while the static n_ methods route Java calls back to managed
 * overrides. IsPacketDistinct passes a MAC address string and a scan record byte array, and the
 * array is copied back after the call in both directions so changes made on either side reach the
 * caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service.Scanner {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='DistinctPacketDetector']"
	[global::Android.Runtime.Register("org/altbeacon/beacon/service/scanner/DistinctPacketDetector", DoNotGenerateAcw=true)]
	public class DistinctPacketDetector : Java.Lang.Object {

		/// <summary>
		/// Field ID shared by the getter and setter; whichever runs first looks it up.
		/// </summary>
		static IntPtr mDistinctPacketsDetected_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='DistinctPacketDetector']/field[@name='mDistinctPacketsDetected']"
		[Register ("mDistinctPacketsDetected")]
		protected global::System.Collections.ICollection MDistinctPacketsDetected {
			get {
				if (mDistinctPacketsDetected_jfieldId == IntPtr.Zero)
					mDistinctPacketsDetected_jfieldId = JNIEnv.GetFieldID (class_ref, "mDistinctPacketsDetected", "Ljava/util/Set;");
				// GetObjectField returns a new local reference; TransferLocalRef passes its
				// ownership to the JavaSet wrapper.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mDistinctPacketsDetected_jfieldId);
				return global::Android.Runtime.JavaSet.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mDistinctPacketsDetected_jfieldId == IntPtr.Zero)
					mDistinctPacketsDetected_jfieldId = JNIEnv.GetFieldID (class_ref, "mDistinctPacketsDetected", "Ljava/util/Set;");
				// The local handle belongs to this setter and is deleted in finally even if
				// SetField throws; the Java field keeps its own reference.
				IntPtr native_value = global::Android.Runtime.JavaSet.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mDistinctPacketsDetected_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/scanner/DistinctPacketDetector", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DistinctPacketDetector); }
		}

		/// <summary>
		/// Wraps an existing Java detector; transfer decides ownership of javaReference.
		/// </summary>
		protected DistinctPacketDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public DistinctPacketDetector ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means a Java peer exists, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Managed subclasses are created from their own registered Java class with the
				// no-argument signature so overrides receive Java calls.
				if (GetType () != typeof (DistinctPacketDetector)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Handle is set before the Java constructor runs, so calls made during
				// construction can find this peer.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_clearDetections;
		static Delegate GetClearDetectionsHandler ()
		{
			if (cb_clearDetections == null)
				cb_clearDetections = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_ClearDetections));
			return cb_clearDetections;
		}

		static void n_ClearDetections (IntPtr jnienv, IntPtr native__this)
		{
			// Borrowed reference from Java, so DoNotTransfer; the virtual call reaches a managed
			// override if present.
			var detector = global::Java.Lang.Object.GetObject<DistinctPacketDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			detector.ClearDetections ();
		}

		static IntPtr id_clearDetections;
		[Register ("clearDetections", "()V", "GetClearDetectionsHandler")]
		public virtual void ClearDetections ()
		{
			if (id_clearDetections == IntPtr.Zero)
				id_clearDetections = JNIEnv.GetMethodID (class_ref, "clearDetections", "()V");
			try {
 					// Subclasses call the Java clearDetections non-virtually, so
 					// base.ClearDetections() inside an override does not loop back through
 					// n_ClearDetections.
 					if (GetType () == ThresholdType)
 						JNIEnv.CallVoidMethod (Handle, id_clearDetections);
 					else
 						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearDetections", "()V"));
			} finally {
			}
		}

		static Delegate cb_isPacketDistinct_Ljava_lang_String_arrayB;
		static Delegate GetIsPacketDistinct_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_isPacketDistinct_Ljava_lang_String_arrayB == null)
				cb_isPacketDistinct_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr, bool> (n_IsPacketDistinct_Ljava_lang_String_arrayB));
			return cb_isPacketDistinct_Ljava_lang_String_arrayB;
		}

		static bool n_IsPacketDistinct_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_originMacAddress, IntPtr native_scanRecord)
		{
			var detector = global::Java.Lang.Object.GetObject<DistinctPacketDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments are borrowed from the JNI call and converted to managed values
			// without taking ownership.
			string originMacAddress = JNIEnv.GetString (native_originMacAddress, JniHandleOwnership.DoNotTransfer);
			byte[] scanRecord = (byte[]) JNIEnv.GetArray (native_scanRecord, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool result = detector.IsPacketDistinct (originMacAddress, scanRecord);
			// After the managed method runs, its array contents are written back to the Java array
			// so the Java caller sees any changed bytes; a null array skips this.
			if (scanRecord != null)
				JNIEnv.CopyArray (scanRecord, native_scanRecord);
			return result;
		}

		static IntPtr id_isPacketDistinct_Ljava_lang_String_arrayB;
		[Register ("isPacketDistinct", "(Ljava/lang/String;[B)Z", "GetIsPacketDistinct_Ljava_lang_String_arrayBHandler")]
		public virtual unsafe bool IsPacketDistinct (string originMacAddress, byte[] scanRecord)
		{
			// Both arguments become new local references owned by this method and released in
			// finally.
			IntPtr native_originMacAddress = JNIEnv.NewString (originMacAddress);
			IntPtr native_scanRecord = JNIEnv.NewArray (scanRecord);
			if (id_isPacketDistinct_Ljava_lang_String_arrayB == IntPtr.Zero)
				id_isPacketDistinct_Ljava_lang_String_arrayB = JNIEnv.GetMethodID (class_ref, "isPacketDistinct", "(Ljava/lang/String;[B)Z");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_originMacAddress);
				__args [1] = new JValue (native_scanRecord);
				bool __rm;
				// Exact type: virtual call with the cached ID; subclass: non-virtual call on
				// ThresholdClass with a fresh ID lookup.
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod  (Handle, id_isPacketDistinct_Ljava_lang_String_arrayB, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPacketDistinct", "(Ljava/lang/String;[B)Z"), __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_originMacAddress);
				// The Java array is copied back into the caller's array before its reference is
				// deleted, so bytes changed on the Java side are kept; with a null array nothing
				// is copied.
				if (scanRecord != null) {
					JNIEnv.CopyArray (native_scanRecord, scanRecord);
					JNIEnv.DeleteLocalRef (native_scanRecord);
				}
			}
		}
	}
}
