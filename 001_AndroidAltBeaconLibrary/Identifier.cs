/*
 * Wraps the Java class org.altbeacon.beacon.Identifier from the AltBeacon library so managed code
 * can create, parse, compare and convert beacon identifiers through JNI. Each managed member finds
 * its Java method ID on first use, stores it in a static field, packs its arguments into a
 * stack-allocated JValue array and converts the Java result back to a managed value. Every
 * overridable member is paired with a static n_ callback and a Get…Handler factory, so that Java
 * calls on a managed subclass reach the C# override. Class handle, method IDs and callback
 * delegates are static state shared by all instances.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon
{
	/// <summary>
	/// DoNotGenerateAcw=true tells the binding runtime that the Java class already exists, so no
	/// Java wrapper class is emitted for this type itself.
	/// </summary>
	[Register ("org/altbeacon/beacon/Identifier", DoNotGenerateAcw=true)]
	public class Identifier : Java.Lang.Object, Java.IO.ISerializable, Java.Lang.IComparable
	{
		/// <summary>
		/// JNI class reference that JNIEnv.FindClass fills in through the ref argument on first
		/// access to class_ref and reuses afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The id_ fields cache JNI method IDs and stay IntPtr.Zero until the member that uses them
		/// first runs; a method ID stays valid while the class is loaded, so it is looked up only
		/// once.
		/// </summary>
		static IntPtr id_ctor_arrayB;
		static IntPtr id_ctor_Lorg_altbeacon_beacon_Identifier_;
		/// <summary>
		/// The cb_ fields hold the delegates that Java invokes when a managed subclass overrides
		/// the matching member; each is built lazily by its Get…Handler method and then reused.
		/// </summary>
		static Delegate cb_getByteCount;
		static IntPtr id_getByteCount;
		static Delegate cb_compareTo_Lorg_altbeacon_beacon_Identifier_;
		static IntPtr id_compareTo_Lorg_altbeacon_beacon_Identifier_;
		static IntPtr id_fromBytes_arrayBIIZ;
		static IntPtr id_fromInt_I;
		static IntPtr id_fromLong_JI;
		static IntPtr id_fromUuid_Ljava_util_UUID_;
		static IntPtr id_parse_Ljava_lang_String_;
		static IntPtr id_parse_Ljava_lang_String_I;
		static Delegate cb_toByteArray;
		static IntPtr id_toByteArray;
		static Delegate cb_toByteArrayOfSpecifiedEndianness_Z;
		static IntPtr id_toByteArrayOfSpecifiedEndianness_Z;
		static Delegate cb_toHexString;
		static IntPtr id_toHexString;
		static Delegate cb_toInt;
		static IntPtr id_toInt;
		static Delegate cb_toUuid;
		static IntPtr id_toUuid;

		/// <summary>
		/// Implements Java.Lang.IComparable by casting to Identifier, so an argument of another
		/// wrapper type throws InvalidCastException, while null is passed on to Java as null.
		/// </summary>
		public int CompareTo (Java.Lang.Object? another){
			return _CompareTo ((Identifier) another);
		}

		/// <summary>
		/// Every instance and static call resolves its method IDs against this class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/Identifier", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the virtual members whether the runtime type is
		/// this exact wrapper or a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Identifier); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer decides whether the
		/// wrapper takes ownership of the given JNI reference.
		/// </summary>
		protected Identifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "([B)V", "")]
		protected unsafe Identifier (byte[] value)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime is activating this managed peer for a Java
			// object that already exists, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a new Java byte[] local reference, which is released
			// in the finally block.
			IntPtr native_value = JNIEnv.NewArray (value);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				// For a managed subclass, the signature string is resolved against the subclass's
				// own Java type so that the Java object built belongs to that subclass and its
				// overrides receive Java calls.
				if (GetType () != typeof (Identifier)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "([B)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Creation is split in two so the handle is already attached to this object
					// before the Java constructor runs, letting callbacks made during construction
					// find the managed peer.
					JNIEnv.FinishCreateInstance (Handle, "([B)V", __args);
					return;
				}

				if (id_ctor_arrayB == IntPtr.Zero)
					id_ctor_arrayB = JNIEnv.GetMethodID (class_ref, "<init>", "([B)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayB, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayB, __args);
			} finally {
				// Copies the Java array back into the caller's array, so any changes made on the
				// Java side become visible, then frees the local reference; with a null array
				// there is nothing to copy or free.
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register (".ctor", "(Lorg/altbeacon/beacon/Identifier;)V", "")]
		public unsafe Identifier (Identifier identifier)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				// The existing wrapper is passed by its JNI handle; the Java constructor reads
				// from that object and builds a new one.
				__args [0] = new JValue (identifier);
				if (GetType () != typeof (Identifier)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lorg/altbeacon/beacon/Identifier;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lorg/altbeacon/beacon/Identifier;)V", __args);
					return;
				}

				if (id_ctor_Lorg_altbeacon_beacon_Identifier_ == IntPtr.Zero)
					id_ctor_Lorg_altbeacon_beacon_Identifier_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/altbeacon/beacon/Identifier;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_altbeacon_beacon_Identifier_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_altbeacon_beacon_Identifier_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Named in the Register attribute on ByteCount; the runtime calls it when a managed
		/// subclass overrides ByteCount and caches the delegate after the first call.
		/// </summary>
		static Delegate GetGetByteCountHandler ()
		{
			if (cb_getByteCount == null)
				cb_getByteCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetByteCount);
			return cb_getByteCount;
		}

		static int n_GetByteCount (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI reference belongs to the Java caller; the
			// lookup returns the existing managed peer whose override then runs.
			Identifier __this = Java.Lang.Object.GetObject<Identifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ByteCount;
		}

		public virtual int ByteCount {
			[Register ("getByteCount", "()I", "GetGetByteCountHandler")]
			get {
				if (id_getByteCount == IntPtr.Zero)
					id_getByteCount = JNIEnv.GetMethodID (class_ref, "getByteCount", "()I");
				try {
					// Exact type: a normal virtual JNI call. Subclass: a nonvirtual call to the
					// Java implementation, because a virtual call would route back to the managed
					// override and recurse when the override calls the base member.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getByteCount);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getByteCount", "()I"));
				} finally {
				}
			}
		}

		static Delegate Get_CompareTo_Lorg_altbeacon_beacon_Identifier_Handler ()
		{
			if (cb_compareTo_Lorg_altbeacon_beacon_Identifier_ == null)
				cb_compareTo_Lorg_altbeacon_beacon_Identifier_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n__CompareTo_Lorg_altbeacon_beacon_Identifier_);
			return cb_compareTo_Lorg_altbeacon_beacon_Identifier_;
		}

		/// <summary>
		/// Reached from Java's compareTo on a managed subclass; both JNI references are wrapped
		/// without taking ownership and the comparison runs through the managed _CompareTo.
		/// </summary>
		static int n__CompareTo_Lorg_altbeacon_beacon_Identifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_that)
		{
			Identifier __this = Java.Lang.Object.GetObject<Identifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Identifier that = Java.Lang.Object.GetObject<Identifier> (native_that, JniHandleOwnership.DoNotTransfer);
			int __ret = __this._CompareTo (that);
			return __ret;
		}

		/// <summary>
		/// The leading underscore keeps this Identifier overload apart from the IComparable
		/// CompareTo above, which forwards to it.
		/// </summary>
		[Register ("compareTo", "(Lorg/altbeacon/beacon/Identifier;)I", "Get_CompareTo_Lorg_altbeacon_beacon_Identifier_Handler")]
		public virtual unsafe int _CompareTo (Identifier that)
		{
			if (id_compareTo_Lorg_altbeacon_beacon_Identifier_ == IntPtr.Zero)
				id_compareTo_Lorg_altbeacon_beacon_Identifier_ = JNIEnv.GetMethodID (class_ref, "compareTo", "(Lorg/altbeacon/beacon/Identifier;)I");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (that);

				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_compareTo_Lorg_altbeacon_beacon_Identifier_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "compareTo", "(Lorg/altbeacon/beacon/Identifier;)I"), __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// bytes, start, end and littleEndian go to the Java fromBytes unchanged, so range and byte
		/// order are checked and applied on the Java side.
		/// </summary>
		[Register ("fromBytes", "([BIIZ)Lorg/altbeacon/beacon/Identifier;", "")]
		public static unsafe Identifier FromBytes (byte[] bytes, int start, int end, bool littleEndian)
		{
			if (id_fromBytes_arrayBIIZ == IntPtr.Zero)
				id_fromBytes_arrayBIIZ = JNIEnv.GetStaticMethodID (class_ref, "fromBytes", "([BIIZ)Lorg/altbeacon/beacon/Identifier;");
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_bytes);
				__args [1] = new JValue (start);
				__args [2] = new JValue (end);
				__args [3] = new JValue (littleEndian);
				// TransferLocalRef hands the returned local reference to the new wrapper, which
				// then owns and releases it.
				Identifier __ret = Java.Lang.Object.GetObject<Identifier> (JNIEnv.CallStaticObjectMethod (class_ref, id_fromBytes_arrayBIIZ, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// The array is copied back and its local reference freed even when the Java call
				// throws.
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
			}
		}

		/// <summary>
		/// The int is passed as a JNI int and the Java fromInt builds the identifier from it.
		/// </summary>
		[Register ("fromInt", "(I)Lorg/altbeacon/beacon/Identifier;", "")]
		public static unsafe Identifier FromInt (int intValue)
		{
			if (id_fromInt_I == IntPtr.Zero)
				id_fromInt_I = JNIEnv.GetStaticMethodID (class_ref, "fromInt", "(I)Lorg/altbeacon/beacon/Identifier;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (intValue);
				return Java.Lang.Object.GetObject<Identifier> (JNIEnv.CallStaticObjectMethod (class_ref, id_fromInt_I, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// desiredByteLength is passed with the long so the Java side decides how many bytes the
		/// identifier gets.
		/// </summary>
		[Register ("fromLong", "(JI)Lorg/altbeacon/beacon/Identifier;", "")]
		public static unsafe Identifier FromLong (long longValue, int desiredByteLength)
		{
			if (id_fromLong_JI == IntPtr.Zero)
				id_fromLong_JI = JNIEnv.GetStaticMethodID (class_ref, "fromLong", "(JI)Lorg/altbeacon/beacon/Identifier;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (longValue);
				__args [1] = new JValue (desiredByteLength);
				return Java.Lang.Object.GetObject<Identifier> (JNIEnv.CallStaticObjectMethod (class_ref, id_fromLong_JI, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// The UUID wrapper is passed by its JNI handle and the result is wrapped with ownership of
		/// the returned reference.
		/// </summary>
		[Register ("fromUuid", "(Ljava/util/UUID;)Lorg/altbeacon/beacon/Identifier;", "")]
		public static unsafe Identifier FromUuid (Java.Util.UUID uuid)
		{
			if (id_fromUuid_Ljava_util_UUID_ == IntPtr.Zero)
				id_fromUuid_Ljava_util_UUID_ = JNIEnv.GetStaticMethodID (class_ref, "fromUuid", "(Ljava/util/UUID;)Lorg/altbeacon/beacon/Identifier;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (uuid);
				Identifier __ret = Java.Lang.Object.GetObject<Identifier> (JNIEnv.CallStaticObjectMethod (class_ref, id_fromUuid_Ljava_util_UUID_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		[Register ("parse", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Identifier;", "")]
		public static unsafe Identifier Parse (string stringValue)
		{
			if (id_parse_Ljava_lang_String_ == IntPtr.Zero)
				id_parse_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "parse", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Identifier;");
			// Makes a Java string local reference from the managed string; the finally block frees
			// it whether parsing succeeds or throws.
			IntPtr native_stringValue = JNIEnv.NewString (stringValue);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_stringValue);
				Identifier __ret = Java.Lang.Object.GetObject<Identifier> (JNIEnv.CallStaticObjectMethod (class_ref, id_parse_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_stringValue);
			}
		}

		/// <summary>
		/// Same as the one-argument Parse but also passes desiredByteLength to the Java parse
		/// overload.
		/// </summary>
		[Register ("parse", "(Ljava/lang/String;I)Lorg/altbeacon/beacon/Identifier;", "")]
		public static unsafe Identifier Parse (string stringValue, int desiredByteLength)
		{
			if (id_parse_Ljava_lang_String_I == IntPtr.Zero)
				id_parse_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "parse", "(Ljava/lang/String;I)Lorg/altbeacon/beacon/Identifier;");
			IntPtr native_stringValue = JNIEnv.NewString (stringValue);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_stringValue);
				__args [1] = new JValue (desiredByteLength);
				Identifier __ret = Java.Lang.Object.GetObject<Identifier> (JNIEnv.CallStaticObjectMethod (class_ref, id_parse_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_stringValue);
			}
		}

		static Delegate GetToByteArrayHandler ()
		{
			if (cb_toByteArray == null)
				cb_toByteArray = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToByteArray);
			return cb_toByteArray;
		}

		static IntPtr n_ToByteArray (IntPtr jnienv, IntPtr native__this)
		{
			Identifier __this = Java.Lang.Object.GetObject<Identifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed override returns byte[]; NewArray copies it into a new Java array that
			// is handed back to the Java caller.
			return JNIEnv.NewArray (__this.ToByteArray ());
		}

		[Register ("toByteArray", "()[B", "GetToByteArrayHandler")]
		public virtual byte[] ToByteArray ()
		{
			if (id_toByteArray == IntPtr.Zero)
				id_toByteArray = JNIEnv.GetMethodID (class_ref, "toByteArray", "()[B");
			try {
				// GetArray copies the Java result into a new managed byte[] and, through
				// TransferLocalRef, frees the JNI local reference.
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_toByteArray), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toByteArray", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate GetToByteArrayOfSpecifiedEndianness_ZHandler ()
		{
			if (cb_toByteArrayOfSpecifiedEndianness_Z == null)
				cb_toByteArrayOfSpecifiedEndianness_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_ToByteArrayOfSpecifiedEndianness_Z);
			return cb_toByteArrayOfSpecifiedEndianness_Z;
		}

		static IntPtr n_ToByteArrayOfSpecifiedEndianness_Z (IntPtr jnienv, IntPtr native__this, bool bigEndian)
		{
			Identifier __this = Java.Lang.Object.GetObject<Identifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java boolean arrives as bigEndian and is forwarded to the managed override; its
			// byte[] result is copied into a new Java array.
			return JNIEnv.NewArray (__this.ToByteArrayOfSpecifiedEndianness (bigEndian));
		}

		/// <summary>
		/// bigEndian is passed as a JNI boolean, and the returned Java array is copied into a new
		/// managed byte[].
		/// </summary>
		[Register ("toByteArrayOfSpecifiedEndianness", "(Z)[B", "GetToByteArrayOfSpecifiedEndianness_ZHandler")]
		public virtual unsafe byte[] ToByteArrayOfSpecifiedEndianness (bool bigEndian)
		{
			if (id_toByteArrayOfSpecifiedEndianness_Z == IntPtr.Zero)
				id_toByteArrayOfSpecifiedEndianness_Z = JNIEnv.GetMethodID (class_ref, "toByteArrayOfSpecifiedEndianness", "(Z)[B");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (bigEndian);

				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_toByteArrayOfSpecifiedEndianness_Z, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toByteArrayOfSpecifiedEndianness", "(Z)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate GetToHexStringHandler ()
		{
			if (cb_toHexString == null)
				cb_toHexString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToHexString);
			return cb_toHexString;
		}

		static IntPtr n_ToHexString (IntPtr jnienv, IntPtr native__this)
		{
			Identifier __this = Java.Lang.Object.GetObject<Identifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string from the override is turned into a new Java string reference for
			// the caller.
			return JNIEnv.NewString (__this.ToHexString ());
		}

		[Register ("toHexString", "()Ljava/lang/String;", "GetToHexStringHandler")]
		public virtual string ToHexString ()
		{
			if (id_toHexString == IntPtr.Zero)
				id_toHexString = JNIEnv.GetMethodID (class_ref, "toHexString", "()Ljava/lang/String;");
			try {
				// The returned Java string is converted to a managed string and its local
				// reference is released.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toHexString), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toHexString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetToIntHandler ()
		{
			if (cb_toInt == null)
				cb_toInt = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ToInt);
			return cb_toInt;
		}

		static int n_ToInt (IntPtr jnienv, IntPtr native__this)
		{
			Identifier __this = Java.Lang.Object.GetObject<Identifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int result needs no conversion and goes straight back to Java.
			return __this.ToInt ();
		}

		[Register ("toInt", "()I", "GetToIntHandler")]
		public virtual int ToInt ()
		{
			if (id_toInt == IntPtr.Zero)
				id_toInt = JNIEnv.GetMethodID (class_ref, "toInt", "()I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_toInt);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toInt", "()I"));
			} finally {
			}
		}

		static Delegate GetToUuidHandler ()
		{
			if (cb_toUuid == null)
				cb_toUuid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToUuid);
			return cb_toUuid;
		}

		static IntPtr n_ToUuid (IntPtr jnienv, IntPtr native__this)
		{
			Identifier __this = Java.Lang.Object.GetObject<Identifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives the Java caller a new local reference to the UUID object
			// returned by the override.
			return JNIEnv.ToLocalJniHandle (__this.ToUuid ());
		}

		[Register ("toUuid", "()Ljava/util/UUID;", "GetToUuidHandler")]
		public virtual Java.Util.UUID ToUuid ()
		{
			if (id_toUuid == IntPtr.Zero)
				id_toUuid = JNIEnv.GetMethodID (class_ref, "toUuid", "()Ljava/util/UUID;");
			try {
				// The returned java.util.UUID is wrapped as Java.Util.UUID and the wrapper takes
				// over the local reference.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Java.Util.UUID> (JNIEnv.CallObjectMethod (Handle, id_toUuid), JniHandleOwnership.TransferLocalRef);
				else
					return Java.Lang.Object.GetObject<Java.Util.UUID> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "toUuid", "()Ljava/util/UUID;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
