/*
 * Exposes a Java BLE scanner base class to C# through JNI. The M-prefixed properties read and
 * write the Java object's protected fields. The methods forward calls to the Java implementations.
 * Every field, method and constructor ID is looked up on first use against the class handle from
 * class_ref, then kept in a static field. Calls from C# to Java check ThresholdType so that a
 * managed subclass calling a base member reaches the Java body rather than its own override. The
 * n_ marshal methods carry calls the other way, from Java into a managed override. The four
 * abstract members have only that Java-to-C# path, so a subclass must implement them.
 */
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service.Scanner
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/scanner/CycledLeScanner", DoNotGenerateAcw=true)]
	public abstract class CycledLeScanner : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mBackgroundFlag']"
		[Register ("mBackgroundFlag")]
		protected bool MBackgroundFlag {
		// The field ID is fetched on first access and cached in a static. "Z" is the JNI signature
		// for a Java boolean. A JNI field ID stays valid while the class is loaded, so one lookup
		// serves every instance.
		get {
				if (id_mBackgroundFlag == IntPtr.Zero)
					id_mBackgroundFlag = JNIEnv.GetFieldID (class_ref, "mBackgroundFlag", "Z");
				// Reads the live Java value on every access. Nothing is mirrored on the managed
				// side, so a change made by Java code is seen at once.
				return global::Android.Runtime.JNIEnv.GetBooleanField (Handle, id_mBackgroundFlag);
			}
		// Writes straight into the Java field. A primitive needs no local reference, so unlike the
		// object-typed setters below there is nothing to release afterwards.
		set {
				if (id_mBackgroundFlag == IntPtr.Zero)
					id_mBackgroundFlag = JNIEnv.GetFieldID (class_ref, "mBackgroundFlag", "Z");
				try {
					// SetField picks the boolean JNI setter from the C# type of value, so the
					// property type must stay bool to match the "Z" signature.
					global::Android.Runtime.JNIEnv.SetField (Handle, id_mBackgroundFlag, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached JNI field ID, zero until the first get or set of MBackgroundFlag; the getter and
		/// setter share it.
		/// </summary>
		static IntPtr id_mBackgroundFlag;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mBetweenScanPeriod']"
		[Register ("mBetweenScanPeriod")]
		protected long MBetweenScanPeriod {
		// Same pattern as MBackgroundFlag, but with signature "J", a Java long. It maps one to one
		// onto a 64-bit C# long, so no conversion or range check is needed.
		get {
				if (id_mBetweenScanPeriod == IntPtr.Zero)
					id_mBetweenScanPeriod = JNIEnv.GetFieldID (class_ref, "mBetweenScanPeriod", "J");
				// GetLongField returns the raw Java value. Any unit or meaning of the period is
				// defined by the Java code, not here.
				return global::Android.Runtime.JNIEnv.GetLongField (Handle, id_mBetweenScanPeriod);
			}
		set {
				if (id_mBetweenScanPeriod == IntPtr.Zero)
					id_mBetweenScanPeriod = JNIEnv.GetFieldID (class_ref, "mBetweenScanPeriod", "J");
				try {
					global::Android.Runtime.JNIEnv.SetField (Handle, id_mBetweenScanPeriod, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached field ID shared by the MBetweenScanPeriod getter and setter.
		/// </summary>
		static IntPtr id_mBetweenScanPeriod;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mBluetoothCrashResolver']"
		[Register ("mBluetoothCrashResolver")]
		protected AltBeaconOrg.Bluetooth.BluetoothCrashResolver MBluetoothCrashResolver {
		// Object fields use the full class descriptor as their signature. It must match the Java
		// field's declared type exactly, or the GetFieldID lookup fails.
		get {
				if (id_mBluetoothCrashResolver == IntPtr.Zero)
					id_mBluetoothCrashResolver = JNIEnv.GetFieldID (class_ref, "mBluetoothCrashResolver", "Lorg/altbeacon/bluetooth/BluetoothCrashResolver;");
				// GetObjectField returns a new local reference to whatever the Java field holds at
				// this moment.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, id_mBluetoothCrashResolver);
				// TransferLocalRef hands that local reference to the wrapper, which takes over
				// releasing it, so the getter itself deletes nothing.
				return global::Java.Lang.Object.GetObject<AltBeaconOrg.Bluetooth.BluetoothCrashResolver> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_mBluetoothCrashResolver == IntPtr.Zero)
					id_mBluetoothCrashResolver = JNIEnv.GetFieldID (class_ref, "mBluetoothCrashResolver", "Lorg/altbeacon/bluetooth/BluetoothCrashResolver;");
				// ToLocalJniHandle makes a fresh local reference to the Java peer of value so that
				// it can be passed to SetField.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_mBluetoothCrashResolver, native_value);
				} finally {
					// The local reference is deleted in finally so it is released even if SetField
					// throws. The Java field holds its own reference to the object, so deleting
					// the local one does not clear the field.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Cached field ID shared by the MBluetoothCrashResolver getter and setter.
		/// </summary>
		static IntPtr id_mBluetoothCrashResolver;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mContext']"
		[Register ("mContext")]
		protected global::Android.Content.Context MContext {
		// Same get/set pattern as MBluetoothCrashResolver, typed as an Android Context with
		// descriptor "Landroid/content/Context;".
		get {
				if (id_mContext == IntPtr.Zero)
					id_mContext = JNIEnv.GetFieldID (class_ref, "mContext", "Landroid/content/Context;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, id_mContext);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_mContext == IntPtr.Zero)
					id_mContext = JNIEnv.GetFieldID (class_ref, "mContext", "Landroid/content/Context;");
				// The setter follows the same create, set and delete sequence for the local
				// reference as the other object-typed fields.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_mContext, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Cached field ID shared by the MContext getter and setter.
		/// </summary>
		static IntPtr id_mContext;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mCycledLeScanCallback']"
		[Register ("mCycledLeScanCallback")]
		protected ICycledLeScanCallback MCycledLeScanCallback {
			// Interface-typed field. GetObject<ICycledLeScanCallback> yields a managed object
			// implementing the interface for the Java object stored in the field.
			get {
				if (id_mCycledLeScanCallback == IntPtr.Zero)
					id_mCycledLeScanCallback = JNIEnv.GetFieldID (class_ref, "mCycledLeScanCallback", "Lorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, id_mCycledLeScanCallback);
				return global::Java.Lang.Object.GetObject<ICycledLeScanCallback> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_mCycledLeScanCallback == IntPtr.Zero)
					id_mCycledLeScanCallback = JNIEnv.GetFieldID (class_ref, "mCycledLeScanCallback", "Lorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;");
				// The callback passed in is converted to a local JNI reference. It must therefore
				// be backed by a Java object for the field to receive it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_mCycledLeScanCallback, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Cached field ID shared by the MCycledLeScanCallback getter and setter.
		/// </summary>
		static IntPtr id_mCycledLeScanCallback;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mHandler']"
		[Register ("mHandler")]
		protected global::Android.OS.Handler MHandler {
		// Android Handler field read and written the same way as the other object fields. This
		// class only stores it; scheduling happens in the Java code.
		get {
				if (id_mHandler == IntPtr.Zero)
					id_mHandler = JNIEnv.GetFieldID (class_ref, "mHandler", "Landroid/os/Handler;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, id_mHandler);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_mHandler == IntPtr.Zero)
					id_mHandler = JNIEnv.GetFieldID (class_ref, "mHandler", "Landroid/os/Handler;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_mHandler, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Cached field ID shared by the MHandler getter and setter.
		/// </summary>
		static IntPtr id_mHandler;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mNextScanCycleStartTime']"
		[Register ("mNextScanCycleStartTime")]
		protected long MNextScanCycleStartTime {
		// A Java long field using the same primitive pattern as MBetweenScanPeriod.
		get {
				if (id_mNextScanCycleStartTime == IntPtr.Zero)
					id_mNextScanCycleStartTime = JNIEnv.GetFieldID (class_ref, "mNextScanCycleStartTime", "J");
				return global::Android.Runtime.JNIEnv.GetLongField (Handle, id_mNextScanCycleStartTime);
			}
		set {
				if (id_mNextScanCycleStartTime == IntPtr.Zero)
					id_mNextScanCycleStartTime = JNIEnv.GetFieldID (class_ref, "mNextScanCycleStartTime", "J");
				try {
					global::Android.Runtime.JNIEnv.SetField (Handle, id_mNextScanCycleStartTime, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached field ID shared by the MNextScanCycleStartTime getter and setter.
		/// </summary>
		static IntPtr id_mNextScanCycleStartTime;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mRestartNeeded']"
		[Register ("mRestartNeeded")]
		protected bool MRestartNeeded {
		// A Java boolean field using the same primitive pattern as MBackgroundFlag.
		get {
				if (id_mRestartNeeded == IntPtr.Zero)
					id_mRestartNeeded = JNIEnv.GetFieldID (class_ref, "mRestartNeeded", "Z");
				return global::Android.Runtime.JNIEnv.GetBooleanField (Handle, id_mRestartNeeded);
			}
		set {
				if (id_mRestartNeeded == IntPtr.Zero)
					id_mRestartNeeded = JNIEnv.GetFieldID (class_ref, "mRestartNeeded", "Z");
				try {
					global::Android.Runtime.JNIEnv.SetField (Handle, id_mRestartNeeded, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached field ID shared by the MRestartNeeded getter and setter.
		/// </summary>
		static IntPtr id_mRestartNeeded;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mScanHandler']"
		[Register ("mScanHandler")]
		protected global::Android.OS.Handler MScanHandler {
		// A second Handler field, separate from MHandler. Both use the same descriptor but are
		// distinct Java fields, told apart only by name.
		get {
				if (id_mScanHandler == IntPtr.Zero)
					id_mScanHandler = JNIEnv.GetFieldID (class_ref, "mScanHandler", "Landroid/os/Handler;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, id_mScanHandler);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_mScanHandler == IntPtr.Zero)
					id_mScanHandler = JNIEnv.GetFieldID (class_ref, "mScanHandler", "Landroid/os/Handler;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_mScanHandler, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Cached field ID shared by the MScanHandler getter and setter.
		/// </summary>
		static IntPtr id_mScanHandler;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/field[@name='mScanningPaused']"
		[Register ("mScanningPaused")]
		protected bool MScanningPaused {
		// A Java boolean field using the same primitive pattern as MBackgroundFlag.
		get {
				if (id_mScanningPaused == IntPtr.Zero)
					id_mScanningPaused = JNIEnv.GetFieldID (class_ref, "mScanningPaused", "Z");
				return global::Android.Runtime.JNIEnv.GetBooleanField (Handle, id_mScanningPaused);
			}
		set {
				if (id_mScanningPaused == IntPtr.Zero)
					id_mScanningPaused = JNIEnv.GetFieldID (class_ref, "mScanningPaused", "Z");
				try {
					global::Android.Runtime.JNIEnv.SetField (Handle, id_mScanningPaused, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached field ID shared by the MScanningPaused getter and setter.
		/// </summary>
		static IntPtr id_mScanningPaused;

        /// <summary>
        /// Holds the Java class handle. FindClass fills it on the first call and returns it
        /// afterwards, which is why it is passed by ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every field, method and constructor lookup in this file resolves against this class. All
        /// of them depend on the Java class being loadable.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("org/altbeacon/beacon/service/scanner/CycledLeScanner", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark the boundary between the bound Java class and
        /// managed subclasses. The virtual members compare GetType() against ThresholdType to
        /// choose virtual or non-virtual JNI dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (CycledLeScanner); }
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java object. The handle and ownership mode pass
        /// straight to Java.Lang.Object, and no Java constructor runs.
        /// </summary>
        protected CycledLeScanner (IntPtr javaReference, JniHandleOwnership transfer) : 
                base (javaReference, transfer)
        {
        }

		/// <summary>
		/// Cached Java constructor ID. It is used only on the exact-type path of the constructor
		/// below.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_;

		/// <summary>
		/// Creates the Java object from six arguments in the order of the JNI signature: a Context,
		/// two Java longs, a boolean, the callback and the crash resolver, with a void return.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", "")]
		protected unsafe CycledLeScanner (global::Android.Content.Context context, long scanPeriod, long betweenScanPeriod, bool backgroundFlag, ICycledLeScanCallback cycledLeScanCallback, global::AltBeaconOrg.Bluetooth.BluetoothCrashResolver crashResolver) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, for example when Java
			// constructed the object and the runtime is building the managed side. The constructor
			// then returns rather than create a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The arguments sit in a six-entry stack buffer that lives only for this call.
				// Entry order must match the parameter order in the signature strings.
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (context);
				__args [1] = new JValue (scanPeriod);
				__args [2] = new JValue (betweenScanPeriod);
				__args [3] = new JValue (backgroundFlag);
				__args [4] = new JValue (cycledLeScanCallback);
				__args [5] = new JValue (crashResolver);
				// For a managed subclass, the Java object must be an instance of that subclass's
				// generated Java type so that Java calls to overridden members reach C#.
				// StartCreateInstance receives GetType() to select that type.
				if (GetType () != typeof (CycledLeScanner)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance only allocates the object and SetHandle binds it to this
					// managed instance. FinishCreateInstance then runs the Java constructor.
					// Because of this order, callbacks made during construction already find the
					// managed peer.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V", __args);
					return;
				}

				// On the exact-type path the constructor ID is looked up on the bound class itself
				// and cached for later instances.
				if (id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the BluetoothAdapter getter's marshal method, built on first request.
		/// </summary>
		static Delegate cb_getBluetoothAdapter;
#pragma warning disable 0169
		/// <summary>
		/// This handler is named in the getter's Register attribute. The runtime requests it when
		/// registering a managed subclass that overrides the getter. The delegate is built once and
		/// then reused.
		/// </summary>
		static Delegate GetGetBluetoothAdapterHandler ()
		{
			if (cb_getBluetoothAdapter == null)
				cb_getBluetoothAdapter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBluetoothAdapter);
			return cb_getBluetoothAdapter;
		}

		/// <summary>
		/// Invoked from Java on a managed subclass's peer. DoNotTransfer leaves the incoming
		/// this-reference owned by Java. The result goes back as a new local reference that the
		/// returning JNI call hands to the Java caller.
		/// </summary>
		static IntPtr n_GetBluetoothAdapter (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BluetoothAdapter);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the Java getBluetoothAdapter, used on the virtual-dispatch path.
		/// </summary>
		static IntPtr id_getBluetoothAdapter;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='getBluetoothAdapter' and count(parameter)=0]"
		protected virtual unsafe global::Android.Bluetooth.BluetoothAdapter BluetoothAdapter {
			// The third Register argument names the handler above. This is how an override of this
			// property in a managed subclass becomes visible to Java.
			[Register ("getBluetoothAdapter", "()Landroid/bluetooth/BluetoothAdapter;", "GetGetBluetoothAdapterHandler")]
			get {
				if (id_getBluetoothAdapter == IntPtr.Zero)
					id_getBluetoothAdapter = JNIEnv.GetMethodID (class_ref, "getBluetoothAdapter", "()Landroid/bluetooth/BluetoothAdapter;");
				try {

					// When the object is exactly this type, an ordinary virtual call is used. For
					// a subclass the call is made non-virtually on ThresholdClass. That way
					// base.BluetoothAdapter inside an override runs the Java body instead of going
					// back through the Java peer into the override and recursing.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothAdapter> (JNIEnv.CallObjectMethod (Handle, id_getBluetoothAdapter), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothAdapter> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluetoothAdapter", "()Landroid/bluetooth/BluetoothAdapter;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the DistinctPacketsDetectedPerScan getter's marshal method.
		/// </summary>
		static Delegate cb_getDistinctPacketsDetectedPerScan;
#pragma warning disable 0169
		static Delegate GetGetDistinctPacketsDetectedPerScanHandler ()
		{
			if (cb_getDistinctPacketsDetectedPerScan == null)
				cb_getDistinctPacketsDetectedPerScan = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetDistinctPacketsDetectedPerScan);
			return cb_getDistinctPacketsDetectedPerScan;
		}

		/// <summary>
		/// The Java boolean return value reaches Java directly as the delegate's bool result, with
		/// no reference to create.
		/// </summary>
		static bool n_GetDistinctPacketsDetectedPerScan (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DistinctPacketsDetectedPerScan;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setter's marshal method; it is separate from the getter's, since
		/// each accessor registers on its own.
		/// </summary>
		static Delegate cb_setDistinctPacketsDetectedPerScan_Z;
#pragma warning disable 0169
		static Delegate GetSetDistinctPacketsDetectedPerScan_ZHandler ()
		{
			if (cb_setDistinctPacketsDetectedPerScan_Z == null)
				cb_setDistinctPacketsDetectedPerScan_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDistinctPacketsDetectedPerScan_Z);
			return cb_setDistinctPacketsDetectedPerScan_Z;
		}

		/// <summary>
		/// The boolean argument arrives already converted to a C# bool. It is assigned through the
		/// property so that a managed override of the setter is the one that runs.
		/// </summary>
		static void n_SetDistinctPacketsDetectedPerScan_Z (IntPtr jnienv, IntPtr native__this, bool detected)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DistinctPacketsDetectedPerScan = detected;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter have separate cached method IDs because they are distinct Java methods
		/// with different signatures.
		/// </summary>
		static IntPtr id_getDistinctPacketsDetectedPerScan;
		static IntPtr id_setDistinctPacketsDetectedPerScan_Z;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='getDistinctPacketsDetectedPerScan' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='setDistinctPacketsDetectedPerScan' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public virtual unsafe bool DistinctPacketsDetectedPerScan {
			// Getter maps to the Java method with signature "()Z": no arguments, boolean result.
			[Register ("getDistinctPacketsDetectedPerScan", "()Z", "GetGetDistinctPacketsDetectedPerScanHandler")]
			get {
				if (id_getDistinctPacketsDetectedPerScan == IntPtr.Zero)
					id_getDistinctPacketsDetectedPerScan = JNIEnv.GetMethodID (class_ref, "getDistinctPacketsDetectedPerScan", "()Z");
				try {

					// Same dispatch choice as BluetoothAdapter: virtual for the exact type,
					// non-virtual on ThresholdClass for subclasses, so a base call from an
					// override does not recurse.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_getDistinctPacketsDetectedPerScan);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDistinctPacketsDetectedPerScan", "()Z"));
				} finally {
				}
			}
			// Setter maps to "(Z)V", one boolean argument and no result.
			[Register ("setDistinctPacketsDetectedPerScan", "(Z)V", "GetSetDistinctPacketsDetectedPerScan_ZHandler")]
			set {
				if (id_setDistinctPacketsDetectedPerScan_Z == IntPtr.Zero)
					id_setDistinctPacketsDetectedPerScan_Z = JNIEnv.GetMethodID (class_ref, "setDistinctPacketsDetectedPerScan", "(Z)V");
				try {
					// A single JValue carries the new value. It is built before either call path
					// so that both branches pass the same argument buffer.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDistinctPacketsDetectedPerScan_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDistinctPacketsDetectedPerScan", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the WakeUpOperation getter's marshal method.
		/// </summary>
		static Delegate cb_getWakeUpOperation;
#pragma warning disable 0169
		static Delegate GetGetWakeUpOperationHandler ()
		{
			if (cb_getWakeUpOperation == null)
				cb_getWakeUpOperation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWakeUpOperation);
			return cb_getWakeUpOperation;
		}

		/// <summary>
		/// Returns the override's PendingIntent to Java as a new local reference, as in
		/// n_GetBluetoothAdapter.
		/// </summary>
		static IntPtr n_GetWakeUpOperation (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WakeUpOperation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the Java getWakeUpOperation.
		/// </summary>
		static IntPtr id_getWakeUpOperation;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='getWakeUpOperation' and count(parameter)=0]"
		protected virtual unsafe global::Android.App.PendingIntent WakeUpOperation {
			[Register ("getWakeUpOperation", "()Landroid/app/PendingIntent;", "GetGetWakeUpOperationHandler")]
			get {
				if (id_getWakeUpOperation == IntPtr.Zero)
					id_getWakeUpOperation = JNIEnv.GetMethodID (class_ref, "getWakeUpOperation", "()Landroid/app/PendingIntent;");
				try {

					// The returned local reference is taken over by the wrapper through
					// TransferLocalRef on both dispatch paths.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (JNIEnv.CallObjectMethod (Handle, id_getWakeUpOperation), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWakeUpOperation", "()Landroid/app/PendingIntent;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the CancelWakeUpAlarm marshal method.
		/// </summary>
		static Delegate cb_cancelWakeUpAlarm;
#pragma warning disable 0169
		static Delegate GetCancelWakeUpAlarmHandler ()
		{
			if (cb_cancelWakeUpAlarm == null)
				cb_cancelWakeUpAlarm = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelWakeUpAlarm);
			return cb_cancelWakeUpAlarm;
		}

		/// <summary>
		/// Lets Java reach a managed override of CancelWakeUpAlarm. It has no arguments and no
		/// result to convert.
		/// </summary>
		static void n_CancelWakeUpAlarm (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelWakeUpAlarm ();
		}
#pragma warning restore 0169

		static IntPtr id_cancelWakeUpAlarm;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='cancelWakeUpAlarm' and count(parameter)=0]"
		[Register ("cancelWakeUpAlarm", "()V", "GetCancelWakeUpAlarmHandler")]
		protected virtual unsafe void CancelWakeUpAlarm ()
		{
			// Method ID cached on first call and reused by the exact-type path.
			if (id_cancelWakeUpAlarm == IntPtr.Zero)
				id_cancelWakeUpAlarm = JNIEnv.GetMethodID (class_ref, "cancelWakeUpAlarm", "()V");
			try {

				// The subclass path looks up the method ID on ThresholdClass again on each call
				// instead of using the cached field.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_cancelWakeUpAlarm);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancelWakeUpAlarm", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached static method ID for the Java createScanner factory.
		/// </summary>
		static IntPtr id_createScanner_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_;
		/// <summary>
		/// A static factory taking the same six arguments as the constructor. The Java code decides
		/// which concrete scanner class it returns.
		/// </summary>
		[Register ("createScanner", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)Lorg/altbeacon/beacon/service/scanner/CycledLeScanner;", "")]
		public static unsafe global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner CreateScanner (global::Android.Content.Context context, long scanPeriod, long betweenScanPeriod, bool backgroundFlag, ICycledLeScanCallback cycledLeScanCallback, global::AltBeaconOrg.Bluetooth.BluetoothCrashResolver crashResolver)
		{
			// Static methods have no virtual dispatch, so there is no ThresholdType check; the
			// call always goes through class_ref.
			if (id_createScanner_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_ == IntPtr.Zero)
				id_createScanner_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_ = JNIEnv.GetStaticMethodID (class_ref, "createScanner", "(Landroid/content/Context;JJZLorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;Lorg/altbeacon/bluetooth/BluetoothCrashResolver;)Lorg/altbeacon/beacon/service/scanner/CycledLeScanner;");
			try {
				// Argument order mirrors the factory's JNI signature exactly, as in the
				// constructor.
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (context);
				__args [1] = new JValue (scanPeriod);
				__args [2] = new JValue (betweenScanPeriod);
				__args [3] = new JValue (backgroundFlag);
				__args [4] = new JValue (cycledLeScanCallback);
				__args [5] = new JValue (crashResolver);
				// The returned local reference is wrapped with TransferLocalRef, so the wrapper
				// owns it. The static type is the abstract CycledLeScanner whatever Java class was
				// created.
				global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createScanner_Landroid_content_Context_JJZLorg_altbeacon_beacon_service_scanner_CycledLeScanCallback_Lorg_altbeacon_bluetooth_BluetoothCrashResolver_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the abstract DeferScanIfNeeded marshal method.
		/// </summary>
		static Delegate cb_deferScanIfNeeded;
#pragma warning disable 0169
		static Delegate GetDeferScanIfNeededHandler ()
		{
			if (cb_deferScanIfNeeded == null)
				cb_deferScanIfNeeded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DeferScanIfNeeded);
			return cb_deferScanIfNeeded;
		}

		/// <summary>
		/// DeferScanIfNeeded has no Java-bound body in C#. This marshal method is the only route
		/// from Java to the subclass's implementation, and its bool result goes straight back to
		/// Java.
		/// </summary>
		static bool n_DeferScanIfNeeded (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeferScanIfNeeded ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the Destroy marshal method.
		/// </summary>
		static Delegate cb_destroy;
#pragma warning disable 0169
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Lets Java reach a managed override of Destroy on the subclass's peer.
		/// </summary>
		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the Java destroy method.
		/// </summary>
		static IntPtr id_destroy;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			// The method ID is looked up against class_ref on the first call and reused
			// afterwards.
			if (id_destroy == IntPtr.Zero)
				id_destroy = JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			try {

				// Same virtual versus non-virtual choice as the other bound members. Calling
				// base.Destroy() from an override reaches the Java body.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_destroy);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "destroy", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the abstract FinishScan marshal method.
		/// </summary>
		static Delegate cb_finishScan;
#pragma warning disable 0169
		static Delegate GetFinishScanHandler ()
		{
			if (cb_finishScan == null)
				cb_finishScan = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FinishScan);
			return cb_finishScan;
		}

		/// <summary>
		/// The only path from Java to the subclass's FinishScan, since the C# member is abstract
		/// and has no Java call of its own.
		/// </summary>
		static void n_FinishScan (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FinishScan ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the ScanLeDevice marshal method. The parameter is a reference, so the
		/// delegate takes an IntPtr for it.
		/// </summary>
		static Delegate cb_scanLeDevice_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetScanLeDevice_Ljava_lang_Boolean_Handler ()
		{
			if (cb_scanLeDevice_Ljava_lang_Boolean_ == null)
				cb_scanLeDevice_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ScanLeDevice_Ljava_lang_Boolean_);
			return cb_scanLeDevice_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// The Java parameter is a boxed java.lang.Boolean, not a primitive, so it arrives as an
		/// object reference.
		/// </summary>
		static void n_ScanLeDevice_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_enable)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming reference is wrapped with DoNotTransfer because it belongs to the Java
			// caller's frame and must not be released here.
			global::Java.Lang.Boolean enable = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_enable, JniHandleOwnership.DoNotTransfer);
			__this.ScanLeDevice (enable);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for scanLeDevice with signature "(Ljava/lang/Boolean;)V".
		/// </summary>
		static IntPtr id_scanLeDevice_Ljava_lang_Boolean_;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='scanLeDevice' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("scanLeDevice", "(Ljava/lang/Boolean;)V", "GetScanLeDevice_Ljava_lang_Boolean_Handler")]
		protected virtual unsafe void ScanLeDevice (global::Java.Lang.Boolean enable)
		{
			if (id_scanLeDevice_Ljava_lang_Boolean_ == IntPtr.Zero)
				id_scanLeDevice_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "scanLeDevice", "(Ljava/lang/Boolean;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue holds the Boolean's object reference. The boxed value is passed through
				// unchanged, including whatever it holds at call time.
				__args [0] = new JValue (enable);
				// Same dispatch rule as the other virtual members, applied to a call that takes
				// one argument.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_scanLeDevice_Ljava_lang_Boolean_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "scanLeDevice", "(Ljava/lang/Boolean;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the ScheduleScanCycleStop marshal method.
		/// </summary>
		static Delegate cb_scheduleScanCycleStop;
#pragma warning disable 0169
		static Delegate GetScheduleScanCycleStopHandler ()
		{
			if (cb_scheduleScanCycleStop == null)
				cb_scheduleScanCycleStop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ScheduleScanCycleStop);
			return cb_scheduleScanCycleStop;
		}

		/// <summary>
		/// Lets Java reach a managed override of ScheduleScanCycleStop.
		/// </summary>
		static void n_ScheduleScanCycleStop (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ScheduleScanCycleStop ();
		}
#pragma warning restore 0169

		static IntPtr id_scheduleScanCycleStop;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='scheduleScanCycleStop' and count(parameter)=0]"
		[Register ("scheduleScanCycleStop", "()V", "GetScheduleScanCycleStopHandler")]
		protected virtual unsafe void ScheduleScanCycleStop ()
		{
			// Method ID cached on first call for the exact-type path.
			if (id_scheduleScanCycleStop == IntPtr.Zero)
				id_scheduleScanCycleStop = JNIEnv.GetMethodID (class_ref, "scheduleScanCycleStop", "()V");
			try {

				// Non-virtual dispatch on ThresholdClass for subclasses keeps a base call from an
				// override out of a loop back into that override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_scheduleScanCycleStop);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "scheduleScanCycleStop", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the SetScanPeriods marshal method. Its signature carries two Java
		/// longs and a boolean after the environment and this-pointer.
		/// </summary>
		static Delegate cb_setScanPeriods_JJZ;
#pragma warning disable 0169
		static Delegate GetSetScanPeriods_JJZHandler ()
		{
			if (cb_setScanPeriods_JJZ == null)
				cb_setScanPeriods_JJZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, long, bool>) n_SetScanPeriods_JJZ);
			return cb_setScanPeriods_JJZ;
		}

		/// <summary>
		/// The three primitive arguments arrive already converted and are passed on in the same
		/// order to the managed member.
		/// </summary>
		static void n_SetScanPeriods_JJZ (IntPtr jnienv, IntPtr native__this, long scanPeriod, long betweenScanPeriod, bool backgroundFlag)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetScanPeriods (scanPeriod, betweenScanPeriod, backgroundFlag);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setScanPeriods with signature "(JJZ)V".
		/// </summary>
		static IntPtr id_setScanPeriods_JJZ;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='setScanPeriods' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='boolean']]"
		[Register ("setScanPeriods", "(JJZ)V", "GetSetScanPeriods_JJZHandler")]
		public virtual unsafe void SetScanPeriods (long scanPeriod, long betweenScanPeriod, bool backgroundFlag)
		{
			if (id_setScanPeriods_JJZ == IntPtr.Zero)
				id_setScanPeriods_JJZ = JNIEnv.GetMethodID (class_ref, "setScanPeriods", "(JJZ)V");
			try {
				// Three JValues in signature order: scan period, between-scan period, background
				// flag. Swapping the two longs would not fail at runtime, because both share the
				// type "J".
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (scanPeriod);
				__args [1] = new JValue (betweenScanPeriod);
				__args [2] = new JValue (backgroundFlag);
				// Same exact-type check as the other virtual members before choosing the JNI call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setScanPeriods_JJZ, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScanPeriods", "(JJZ)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the SetWakeUpAlarm marshal method.
		/// </summary>
		static Delegate cb_setWakeUpAlarm;
#pragma warning disable 0169
		static Delegate GetSetWakeUpAlarmHandler ()
		{
			if (cb_setWakeUpAlarm == null)
				cb_setWakeUpAlarm = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetWakeUpAlarm);
			return cb_setWakeUpAlarm;
		}

		/// <summary>
		/// Lets Java reach a managed override of SetWakeUpAlarm.
		/// </summary>
		static void n_SetWakeUpAlarm (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetWakeUpAlarm ();
		}
#pragma warning restore 0169

		static IntPtr id_setWakeUpAlarm;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='setWakeUpAlarm' and count(parameter)=0]"
		[Register ("setWakeUpAlarm", "()V", "GetSetWakeUpAlarmHandler")]
		protected virtual unsafe void SetWakeUpAlarm ()
		{
			// Method ID cached on first call for the exact-type path.
			if (id_setWakeUpAlarm == IntPtr.Zero)
				id_setWakeUpAlarm = JNIEnv.GetMethodID (class_ref, "setWakeUpAlarm", "()V");
			try {

				// Dispatch choice identical to CancelWakeUpAlarm. Both are protected, so only
				// subclasses call them from C#.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setWakeUpAlarm);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWakeUpAlarm", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the Start marshal method.
		/// </summary>
		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Lets Java reach a managed override of Start on the subclass's peer.
		/// </summary>
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the Java start method.
		/// </summary>
		static IntPtr id_start;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler")]
		public virtual unsafe void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			try {

				// The virtual call for the exact type lets Java pick the most derived
				// implementation. The non-virtual call pins the base Java body for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_start);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the abstract StartScan marshal method.
		/// </summary>
		static Delegate cb_startScan;
#pragma warning disable 0169
		static Delegate GetStartScanHandler ()
		{
			if (cb_startScan == null)
				cb_startScan = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartScan);
			return cb_startScan;
		}

		/// <summary>
		/// The only path from Java to the subclass's StartScan implementation.
		/// </summary>
		static void n_StartScan (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartScan ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the Stop marshal method.
		/// </summary>
		static Delegate cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Lets Java reach a managed override of Stop.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the Java stop method.
		/// </summary>
		static IntPtr id_stop;

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			try {

				// Same dispatch rule as Start, so base.Stop() in an override runs the Java body
				// once.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stop);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stop", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the abstract StopScan marshal method.
		/// </summary>
		static Delegate cb_stopScan;
#pragma warning disable 0169
		static Delegate GetStopScanHandler ()
		{
			if (cb_stopScan == null)
				cb_stopScan = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopScan);
			return cb_stopScan;
		}

		/// <summary>
		/// The only path from Java to the subclass's StopScan. Like the other abstract members, it
		/// has no C#-to-Java counterpart in this class.
		/// </summary>
		static void n_StopScan (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.CycledLeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopScan ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='deferScanIfNeeded' and count(parameter)=0]"
		[Register ("deferScanIfNeeded", "()Z", "GetDeferScanIfNeededHandler")]
		protected abstract bool DeferScanIfNeeded ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='finishScan' and count(parameter)=0]"
		[Register ("finishScan", "()V", "GetFinishScanHandler")]
		protected abstract void FinishScan ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='startScan' and count(parameter)=0]"
		[Register ("startScan", "()V", "GetStartScanHandler")]
		protected abstract void StartScan ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/class[@name='CycledLeScanner']/method[@name='stopScan' and count(parameter)=0]"
		[Register ("stopScan", "()V", "GetStopScanHandler")]
		protected abstract void StopScan ();
	}
}
