/*
 * Acts as the managed peer of a Java scan filter helper class. Calls into this class turn beacon
 * parsers into scan filter data or Android ScanFilter lists. The constructor creates the Java
 * instance, unless one is already bound to the peer. Each public method marshals its arguments to
 * JNI, calls Java, and wraps the returned java.util.List. The static n_ handlers run the other
 * direction: they let Java reach overrides written in a managed subclass. The nested
 * ScanFilterData type exposes the Java object's filter, manufacturer, mask and serviceUuid fields
 * as properties. Each property reads or writes the live Java field on every access, and nothing is
 * cached on the managed side.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service.Scanner {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/ScanFilterUtils", DoNotGenerateAcw=true)]
	public class ScanFilterUtils : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the class handle; the FindClass overload that takes it by ref fills it on the
		/// first access of class_ref and returns it afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/scanner/ScanFilterUtils", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together let each method tell whether it runs on this
		/// exact type or on a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ScanFilterUtils); }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists; the transfer value decides whether this
		/// peer takes ownership of the reference.
		/// </summary>
		protected ScanFilterUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the Java no-argument constructor; it is filled only on the path for the
		/// exact type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils']/constructor[@name='ScanFilterUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public ScanFilterUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle at this point means a Java instance is already bound to this peer,
			// so no second instance is created.
			if (Handle != IntPtr.Zero)
				return;
			try {
				// A managed subclass is constructed through the Java type generated for it, so
				// that Java calls on the new object can reach the subclass's overrides.
				if (GetType () != typeof (ScanFilterUtils)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue []{}),
							JniHandleOwnership.TransferLocalRef);
					// Allocating and constructing are separate steps, so the handle is already
					// bound to this peer when the Java constructor runs.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Only the exact type reaches this point, so it uses the ScanFilterUtils
				// constructor found through class_ref.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue []{}),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Mirrors the Java TAG field as a compile-time constant, so reading it needs no JNI call.
		/// </summary>
		[Register ("TAG")]
		public const string Tag = (string) "ScanFilterUtils";
		static Delegate cb_createScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_;
#pragma warning disable 0169
		static Delegate GetCreateScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_Handler ()
		{
			// Builds the delegate for the Java-to-managed path on first use and caches it in a
			// static field, so every later request gets the same delegate.
			if (cb_createScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_ == null)
				cb_createScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_);
			return cb_createScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_;
		}

		/// <summary>
		/// Java calls this when the Java method is overridden in managed code. It finds the peer
		/// and the parser without taking ownership, runs the virtual method, and returns the
		/// resulting list as a new local JNI reference.
		/// </summary>
		static IntPtr n_CreateScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconParser)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.ScanFilterUtils __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.ScanFilterUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.BeaconParser p0 = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconParser> (native_beaconParser, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<global::AltBeaconOrg.BoundBeacon.Service.Scanner.ScanFilterUtils.ScanFilterData>.ToLocalJniHandle (__this.CreateScanFilterDataForBeaconParser (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The method ID is static, so all instances share it after the first lookup.
		/// </summary>
		static IntPtr id_createScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils']/method[@name='createScanFilterDataForBeaconParser' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconParser']]"
		[global::Android.Runtime.Register ("createScanFilterDataForBeaconParser", "(Lorg/altbeacon/beacon/BeaconParser;)Ljava/util/List;", "GetCreateScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::AltBeaconOrg.BoundBeacon.Service.Scanner.ScanFilterUtils.ScanFilterData> CreateScanFilterDataForBeaconParser (global::AltBeaconOrg.BoundBeacon.BeaconParser beaconParser)
		{
			if (id_createScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_ == IntPtr.Zero)
				id_createScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_ = JNIEnv.GetMethodID (class_ref, "createScanFilterDataForBeaconParser", "(Lorg/altbeacon/beacon/BeaconParser;)Ljava/util/List;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (beaconParser);
				// On the exact type a normal virtual call is made. A managed subclass instead
				// calls the base Java implementation nonvirtually, so that calling base from an
				// override does not dispatch back into the override and recurse.
				if (GetType () == ThresholdType)
					return JavaList<global::AltBeaconOrg.BoundBeacon.Service.Scanner.ScanFilterUtils.ScanFilterData>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_createScanFilterDataForBeaconParser_Lorg_altbeacon_beacon_BeaconParser_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::AltBeaconOrg.BoundBeacon.Service.Scanner.ScanFilterUtils.ScanFilterData>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createScanFilterDataForBeaconParser", "(Lorg/altbeacon/beacon/BeaconParser;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_createScanFiltersForBeaconParsers_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetCreateScanFiltersForBeaconParsers_Ljava_util_List_Handler ()
		{
			if (cb_createScanFiltersForBeaconParsers_Ljava_util_List_ == null)
				cb_createScanFiltersForBeaconParsers_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateScanFiltersForBeaconParsers_Ljava_util_List_);
			return cb_createScanFiltersForBeaconParsers_Ljava_util_List_;
		}

		static IntPtr n_CreateScanFiltersForBeaconParsers_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconParsers)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.ScanFilterUtils __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.ScanFilterUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java list is wrapped without taking ownership, because the Java caller
			// still holds it.
			global::System.Collections.Generic.IList<global::AltBeaconOrg.BoundBeacon.BeaconParser> p0 = JavaList<global::AltBeaconOrg.BoundBeacon.BeaconParser>.FromJniHandle (native_beaconParsers, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList<global::Android.Bluetooth.LE.ScanFilter>.ToLocalJniHandle (__this.CreateScanFiltersForBeaconParsers (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_createScanFiltersForBeaconParsers_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils']/method[@name='createScanFiltersForBeaconParsers' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[global::Android.Runtime.Register ("createScanFiltersForBeaconParsers", "(Ljava/util/List;)Ljava/util/List;", "GetCreateScanFiltersForBeaconParsers_Ljava_util_List_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Android.Bluetooth.LE.ScanFilter> CreateScanFiltersForBeaconParsers (global::System.Collections.Generic.IList<global::AltBeaconOrg.BoundBeacon.BeaconParser> beaconParsers)
		{
			if (id_createScanFiltersForBeaconParsers_Ljava_util_List_ == IntPtr.Zero)
				id_createScanFiltersForBeaconParsers_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "createScanFiltersForBeaconParsers", "(Ljava/util/List;)Ljava/util/List;");
			// The managed parser list is turned into a new Java list local reference before the
			// call. The finally block deletes that reference whether the call returns or throws.
			IntPtr native_beaconParsers = JavaList<global::AltBeaconOrg.BoundBeacon.BeaconParser>.ToLocalJniHandle (beaconParsers);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_beaconParsers);
				// The same virtual or nonvirtual choice as the single-parser method applies here,
				// for the same reason.
				if (GetType () == ThresholdType)
					return JavaList<global::Android.Bluetooth.LE.ScanFilter>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_createScanFiltersForBeaconParsers_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Android.Bluetooth.LE.ScanFilter>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createScanFiltersForBeaconParsers", "(Ljava/util/List;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the Java call has finished with the list, so freeing the reference
				// cannot affect the call.
				JNIEnv.DeleteLocalRef (native_beaconParsers);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils.ScanFilterData']"
		[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/ScanFilterUtils$ScanFilterData", DoNotGenerateAcw=true)]
		public class ScanFilterData : global::Java.Lang.Object {
			/// <summary>
			/// Class handle cache for the nested Java type, filled on the first access of
			/// class_ref.
			/// </summary>
			internal static IntPtr java_class_handle;

			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("org/altbeacon/beacon/service/scanner/ScanFilterUtils$ScanFilterData", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ScanFilterData); }
			}

			protected ScanFilterData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The field ID is shared by the getter and the setter; whichever runs first looks it
			/// up.
			/// </summary>
			static IntPtr filter_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils.ScanFilterData']/field[@name='filter']"
			[Register ("filter")]
			public global::System.Collections.Generic.IList<byte> Filter {
				get {
					if (filter_jfieldId == IntPtr.Zero)
						filter_jfieldId = JNIEnv.GetFieldID (class_ref, "filter", "[B");
					// Each read fetches the current Java field; the wrapper takes ownership of the
					// returned local reference. "[B" is the JNI descriptor for a byte array.
					return JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, filter_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (filter_jfieldId == IntPtr.Zero)
						filter_jfieldId = JNIEnv.GetFieldID (class_ref, "filter", "[B");
					// The value becomes a new Java array local reference that is stored in the
					// field. The Java field holds its own reference, so deleting the local one in
					// finally leaves the stored array intact.
					IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, filter_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			static IntPtr manufacturer_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils.ScanFilterData']/field[@name='manufacturer']"
			[Register ("manufacturer")]
			public int Manufacturer {
				get {
					if (manufacturer_jfieldId == IntPtr.Zero)
						manufacturer_jfieldId = JNIEnv.GetFieldID (class_ref, "manufacturer", "I");
					// "I" is a Java int, so the value is read and written as a 32-bit integer
					// directly, with no object reference to manage.
					return JNIEnv.GetIntField (Handle, manufacturer_jfieldId);
				}
				set {
					if (manufacturer_jfieldId == IntPtr.Zero)
						manufacturer_jfieldId = JNIEnv.GetFieldID (class_ref, "manufacturer", "I");
					JNIEnv.SetField (Handle, manufacturer_jfieldId, value);
				}
			}

			static IntPtr mask_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils.ScanFilterData']/field[@name='mask']"
			[Register ("mask")]
			public global::System.Collections.Generic.IList<byte> Mask {
				get {
					if (mask_jfieldId == IntPtr.Zero)
						mask_jfieldId = JNIEnv.GetFieldID (class_ref, "mask", "[B");
					// The mask field is handled the same way as filter: a live read each time, and
					// a wrapper that owns the returned local reference.
					return JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, mask_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (mask_jfieldId == IntPtr.Zero)
						mask_jfieldId = JNIEnv.GetFieldID (class_ref, "mask", "[B");
					// The setter copies the value into a new Java array and stores it in the
					// field, then frees only its own local reference.
					IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, mask_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// The field's type is the boxed java.lang.Long rather than a primitive, so unlike
			/// Manufacturer it is an object reference and can hold null.
			/// </summary>
			static IntPtr serviceUuid_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='ScanFilterUtils.ScanFilterData']/field[@name='serviceUuid']"
			[Register ("serviceUuid")]
			public global::Java.Lang.Long ServiceUuid {
				get {
					if (serviceUuid_jfieldId == IntPtr.Zero)
						serviceUuid_jfieldId = JNIEnv.GetFieldID (class_ref, "serviceUuid", "Ljava/lang/Long;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, serviceUuid_jfieldId);
					// The local reference from GetObjectField is transferred to the returned Long
					// peer.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (serviceUuid_jfieldId == IntPtr.Zero)
						serviceUuid_jfieldId = JNIEnv.GetFieldID (class_ref, "serviceUuid", "Ljava/lang/Long;");
					// The Long is converted to a local JNI reference for SetField. That reference
					// is released afterwards, while the field keeps its own reference.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, serviceUuid_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
		}
	}
}
