/*
 * Lets managed code call onNonBeaconLeScan on a Java object through JNI, and lets Java call a
 * managed implementation of the same interface through the static n_ handler. It uses the same
 * lifecycle as the cycled scan invoker above. The handle is type-checked before it is wrapped, the
 * object's runtime class is held as a global reference until Dispose, and the single method ID is
 * looked up lazily against that class. The byte array argument is copied across JNI, and after the
 * call it is written back in both directions.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service.Scanner {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='NonBeaconLeScanCallback']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback", DoNotGenerateAcw=true)]
	internal class INonBeaconLeScanCallbackInvoker : global::Java.Lang.Object, global::AltBeaconOrg.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback {
		/// <summary>
		/// Global reference to the wrapped object's runtime class; it is released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Static class lookup, done once and used only for the instance check in Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (INonBeaconLeScanCallbackInvoker); }
		}

		public static INonBeaconLeScanCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<INonBeaconLeScanCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// An object that does not implement the interface fails here with
			// InvalidCastException, before a wrapper exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.altbeacon.beacon.service.scanner.NonBeaconLeScanCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Resetting to zero keeps a repeated Dispose from deleting the global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INonBeaconLeScanCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass would expire with the current JNI
			// frame, so it becomes a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB;
#pragma warning disable 0169
		static Delegate GetOnNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBHandler ()
		{
			// The delegate is created once and cached statically, so every later request returns
			// the same instance.
			if (cb_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB == null)
				cb_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB);
			return cb_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB;
		}

		static void n_OnNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			// Neither the receiver handle nor the device handle is owned by this method, hence
			// DoNotTransfer for both lookups.
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.INonBeaconLeScanCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Bluetooth.BluetoothDevice p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed handler works on a copy of the Java bytes, and its edits are copied back
			// after it returns; a null array skips the write-back.
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnNonBeaconLeScan (p0, p1, p2);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		IntPtr id_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB;
		public unsafe void OnNonBeaconLeScan (global::Android.Bluetooth.BluetoothDevice p0, int p1, byte[] p2)
		{
			// The ID is cached per instance; the signature string must match the Java method
			// exactly, or GetMethodID fails.
			if (id_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB == IntPtr.Zero)
				id_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB = JNIEnv.GetMethodID (class_ref, "onNonBeaconLeScan", "(Landroid/bluetooth/BluetoothDevice;I[B)V");
			// The bytes go into a fresh Java array and come back into p2 after the call, so edits
			// on the Java side become visible; the local array reference is then deleted.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (Handle, id_onNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayB, __args);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

	}
}
