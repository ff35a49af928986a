/*
 * Wraps a Java class from the AltBeacon Bluetooth package so managed code can create instances,
 * read their properties and call its static parse method through JNI. Each property getter caches
 * its Java method ID on first use and then calls the Java getter on the wrapped handle. The
 * matching n_ callbacks and handler factories let Java reach the managed property when a managed
 * subclass stands in for the Java object. Every lookup goes through class_ref, which resolves the
 * Java class once and reuses the handle kept in java_class_handle.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.Bluetooth
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']"
	[global::Android.Runtime.Register ("org/altbeacon/bluetooth/Pdu", DoNotGenerateAcw=true)]
	public class Pdu : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/field[@name='GATT_SERVICE_UUID_PDU_TYPE']"
		[Register ("GATT_SERVICE_UUID_PDU_TYPE")]
		public const sbyte GattServiceUuidPduType = (sbyte) 22;
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/field[@name='MANUFACTURER_DATA_PDU_TYPE']"
		[Register ("MANUFACTURER_DATA_PDU_TYPE")]
		public const sbyte ManufacturerDataPduType = (sbyte) -1;

		/// <summary>
		/// Holds the resolved Java class handle; FindClass fills it through the ref parameter on
		/// the first call, so later lookups reuse it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/bluetooth/Pdu", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells the getters whether the instance is exactly this
		/// wrapper or a managed subclass, which decides between virtual and nonvirtual Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Pdu); }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether the wrapper takes over the
		/// given reference or only borrows it.
		/// </summary>
		protected Pdu (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/constructor[@name='Pdu' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Pdu () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the base constructor already attached a Java object, so no
			// second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created from the runtime type, so
				// the Java side matches the subclass; the cached constructor ID below serves only
				// the exact type.
				if (GetType () != typeof (Pdu)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The no-argument constructor ID is looked up once and kept in id_ctor for all
				// later constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate, built on first request by the handler below and reused on every later
		/// request.
		/// </summary>
		static Delegate cb_getActualLength;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of ActualLength, so the runtime asks for this delegate
		/// when it binds a managed override to the Java method.
		/// </summary>
		static Delegate GetGetActualLengthHandler ()
		{
			if (cb_getActualLength == null)
				cb_getActualLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetActualLength);
			return cb_getActualLength;
		}

		/// <summary>
		/// Called from Java: finds the managed wrapper for the Java this pointer without taking
		/// ownership of that reference, and returns its ActualLength, which may be a subclass
		/// override.
		/// </summary>
		static int n_GetActualLength (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.Bluetooth.Pdu __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ActualLength;
		}
#pragma warning restore 0169

		static IntPtr id_getActualLength;
		/// <summary>
		/// Reads the Java getActualLength result; the method ID is resolved on first access and
		/// cached in id_getActualLength.
		/// </summary>
		public virtual unsafe int ActualLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getActualLength' and count(parameter)=0]"
			[Register ("getActualLength", "()I", "GetGetActualLengthHandler")]
			get {
				if (id_getActualLength == IntPtr.Zero)
					id_getActualLength = JNIEnv.GetMethodID (class_ref, "getActualLength", "()I");
				try {

					// An exact-type instance uses a normal virtual call; a subclass uses a
					// nonvirtual call to the Java base implementation, so a managed override that
					// calls base does not come back into itself through Java dispatch.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getActualLength);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActualLength", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getDeclaredLength;
#pragma warning disable 0169
		static Delegate GetGetDeclaredLengthHandler ()
		{
			if (cb_getDeclaredLength == null)
				cb_getDeclaredLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDeclaredLength);
			return cb_getDeclaredLength;
		}

		static int n_GetDeclaredLength (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.Bluetooth.Pdu __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeclaredLength;
		}
#pragma warning restore 0169

		static IntPtr id_getDeclaredLength;
		public virtual unsafe int DeclaredLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getDeclaredLength' and count(parameter)=0]"
			[Register ("getDeclaredLength", "()I", "GetGetDeclaredLengthHandler")]
			get {
				// Uses the same caching and dispatch as ActualLength, here for getDeclaredLength.
				if (id_getDeclaredLength == IntPtr.Zero)
					id_getDeclaredLength = JNIEnv.GetMethodID (class_ref, "getDeclaredLength", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getDeclaredLength);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeclaredLength", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getEndIndex;
#pragma warning disable 0169
		static Delegate GetGetEndIndexHandler ()
		{
			if (cb_getEndIndex == null)
				cb_getEndIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEndIndex);
			return cb_getEndIndex;
		}

		static int n_GetEndIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.Bluetooth.Pdu __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EndIndex;
		}
#pragma warning restore 0169

		static IntPtr id_getEndIndex;
		/// <summary>
		/// EndIndex, like StartIndex below, follows the same pattern: look up the ID once, then
		/// dispatch by exact type.
		/// </summary>
		public virtual unsafe int EndIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getEndIndex' and count(parameter)=0]"
			[Register ("getEndIndex", "()I", "GetGetEndIndexHandler")]
			get {
				if (id_getEndIndex == IntPtr.Zero)
					id_getEndIndex = JNIEnv.GetMethodID (class_ref, "getEndIndex", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getEndIndex);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEndIndex", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getStartIndex;
#pragma warning disable 0169
		static Delegate GetGetStartIndexHandler ()
		{
			if (cb_getStartIndex == null)
				cb_getStartIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStartIndex);
			return cb_getStartIndex;
		}

		static int n_GetStartIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.Bluetooth.Pdu __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StartIndex;
		}
#pragma warning restore 0169

		static IntPtr id_getStartIndex;
		public virtual unsafe int StartIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getStartIndex' and count(parameter)=0]"
			[Register ("getStartIndex", "()I", "GetGetStartIndexHandler")]
			get {
				if (id_getStartIndex == IntPtr.Zero)
					id_getStartIndex = JNIEnv.GetMethodID (class_ref, "getStartIndex", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getStartIndex);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStartIndex", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetType);
			return cb_getType;
		}

		static sbyte n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.Bluetooth.Pdu __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Type;
		}
#pragma warning restore 0169

		static IntPtr id_getType;
		/// <summary>
		/// Differs from the int getters only in returning a Java byte (signature ()B) as sbyte, the
		/// same type as the constants at the top of the class.
		/// </summary>
		public virtual unsafe sbyte Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()B", "GetGetTypeHandler")]
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()B");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallByteMethod  (Handle, id_getType);
					else
						return JNIEnv.CallNonvirtualByteMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()B"));
				} finally {
				}
			}
		}

		static IntPtr id_parse_arrayBI;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='Pdu']/method[@name='parse' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("parse", "([BI)Lorg/altbeacon/bluetooth/Pdu;", "")]
		public static unsafe global::AltBeaconOrg.Bluetooth.Pdu Parse (byte[] bytes, int startIndex)
		{
			// The static method ID is cached on the first Parse call; no threshold check is needed
			// because the call goes straight to the class.
			if (id_parse_arrayBI == IntPtr.Zero)
				id_parse_arrayBI = JNIEnv.GetStaticMethodID (class_ref, "parse", "([BI)Lorg/altbeacon/bluetooth/Pdu;");
			// Copies the managed bytes into a new Java byte array that is held by a local
			// reference.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				// Two JNI arguments go on the stack, the Java array and then startIndex, in the
				// order of the ([BI) signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_bytes);
				__args [1] = new JValue (startIndex);
				// The returned local reference is handed to the wrapper, which takes ownership of
				// it.
				global::AltBeaconOrg.Bluetooth.Pdu __ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.Bluetooth.Pdu> (JNIEnv.CallStaticObjectMethod  (class_ref, id_parse_arrayBI, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Copies the Java array back into the managed array, so any change Java made is
				// visible to the caller, then frees the local reference; with null bytes neither
				// step runs.
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
			}
		}

	}
}
