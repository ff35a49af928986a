/*
 * Exposes the Java class org.altbeacon.beacon.service.BeaconService and its nested BeaconBinder
 * and IncomingHandler classes to .NET, with methods and the field forwarding through JNI to the
 * Java object held in Handle. Each call wrapper looks up a JNI method or field ID on first use and
 * caches it in a static IntPtr, packs its arguments into a stack JValue array, and then calls the
 * Java method. The call is virtual for an exact instance and nonvirtual on ThresholdClass for a
 * .NET subclass. Calls from Java into overriding .NET code go the other way, through the static n_
 * methods, whose delegates are built once by the Get...Handler methods named in each Register
 * attribute. Object references crossing the boundary are wrapped with GetObject, and each local
 * JNI reference is either handed to a wrapper or deleted after use.
 */
using System;
using System.Reflection;

using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/BeaconService", DoNotGenerateAcw=true)]
	public class BeaconService : global::Android.App.Service {
		/// <summary>
		/// Cached JNI field ID for the Java field mCycledLeScanCallback. IntPtr.Zero means it has
		/// not been looked up yet, and whichever accessor of MCycledLeScanCallback runs first fills
		/// it.
		/// </summary>
		static IntPtr MCycledLeScanCallback_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/field[@name='MSG_SET_SCAN_PERIODS']"
		[Register ("MSG_SET_SCAN_PERIODS")]
		public const int MsgSetScanPeriods = 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/field[@name='MSG_START_MONITORING']"
		[Register ("MSG_START_MONITORING")]
		public const int MsgStartMonitoring = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/field[@name='MSG_START_RANGING']"
		[Register ("MSG_START_RANGING")]
		public const int MsgStartRanging = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/field[@name='MSG_STOP_MONITORING']"
		[Register ("MSG_STOP_MONITORING")]
		public const int MsgStopMonitoring = 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/field[@name='MSG_STOP_RANGING']"
		[Register ("MSG_STOP_RANGING")]
		public const int MsgStopRanging = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = "BeaconService";

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/field[@name='mCycledLeScanCallback']"
		[Register ("mCycledLeScanCallback")]
		protected unsafe global::AltBeaconOrg.BoundBeacon.Service.Scanner.ICycledLeScanCallback MCycledLeScanCallback {
			// Reads the Java field through JNI on every access, so the result always reflects the
			// field's current value on the Java object and is never a value kept on the .NET side.
			get {
				// The descriptor string must name the Java field's declared type exactly, or the
				// field ID lookup fails.
				if (MCycledLeScanCallback_jfieldId == IntPtr.Zero)
					MCycledLeScanCallback_jfieldId = JNIEnv.GetFieldID (class_ref, "mCycledLeScanCallback", "Lorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;");
				// GetObjectField returns a new local reference, which the next line hands over to
				// the wrapper.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, MCycledLeScanCallback_jfieldId);
				// TransferLocalRef passes ownership of the local reference to the returned
				// wrapper, so this getter deletes nothing itself.
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Scanner.ICycledLeScanCallback> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Same lazy lookup as in the getter; the two accessors share the one cached ID, so
				// either may perform it.
				if (MCycledLeScanCallback_jfieldId == IntPtr.Zero)
					MCycledLeScanCallback_jfieldId = JNIEnv.GetFieldID (class_ref, "mCycledLeScanCallback", "Lorg/altbeacon/beacon/service/scanner/CycledLeScanCallback;");
				// Converts the .NET wrapper into a local JNI reference that this setter owns and
				// must release.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, MCycledLeScanCallback_jfieldId, native_value);
				} finally {
					// Deleting in finally releases the local reference even when SetField throws.
					// The Java field holds its own reference to the object, so the assignment
					// survives the delete.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached handle of the Java class, written by FindClass through the ref parameter on the
		/// first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets the lookup store the class handle there
				// and reuse it, so every wrapper in this class shares one class lookup.
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/BeaconService", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding sits in the hierarchy. Each
		/// call wrapper compares GetType() with ThresholdType, and a mismatch means the instance is
		/// a .NET subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared by reference with GetType() in every wrapper, so only an instance whose runtime
		/// type is exactly BeaconService takes the virtual-call path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BeaconService); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected BeaconService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java no-argument constructor. It is used only when the runtime type is
		/// exactly BeaconService.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/constructor[@name='BeaconService' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BeaconService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java instance is already attached, so only one Java object
			// backs this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A .NET subclass is created from its own runtime type with the "()V" signature,
				// so the Java class mapped to that subclass is instantiated. This path needs no
				// cached constructor ID.
				if (GetType () != typeof (BeaconService)) {
					// StartCreateInstance yields the new object's handle, and SetHandle records it
					// before FinishCreateInstance runs the Java constructor. The wrapper is
					// therefore attached by the time the constructor executes.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
					return;
				}

				// "<init>" is the JNI name for a constructor. The ID is looked up once and reused
				// for every later exact BeaconService construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same two-step creation as the subclass path, but against the BeaconService class
				// itself and its cached constructor ID.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate through which Java reaches OnBind when a .NET subclass overrides it; it
		/// is created on first request and then reused.
		/// </summary>
		static Delegate cb_onBind_Landroid_content_Intent_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given as the third argument of OnBind's
		/// Register attribute. After the first call it returns the same delegate every time.
		/// </summary>
		static Delegate GetOnBind_Landroid_content_Intent_Handler ()
		{
			if (cb_onBind_Landroid_content_Intent_ == null)
				cb_onBind_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnBind_Landroid_content_Intent_);
			return cb_onBind_Landroid_content_Intent_;
		}

		/// <summary>
		/// Entry point used when Java calls onBind on an object whose .NET type overrides OnBind.
		/// It resolves the wrappers for this and for the Intent, calls the virtual OnBind, and
		/// converts the returned binder back into a JNI handle.
		/// </summary>
		static IntPtr n_OnBind_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			// DoNotTransfer because the references passed into a native method belong to the Java
			// caller; the wrapper must not release them.
			global::AltBeaconOrg.BoundBeacon.Service.BeaconService __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.BeaconService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.OnBind (intent);
			// ToLocalJniHandle creates a fresh local reference, which becomes the return value
			// handed to the Java caller.
			IntPtr __retVal = JNIEnv.ToLocalJniHandle (__ret);
			return __retVal;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for Java onBind, filled on the first call of OnBind.
		/// </summary>
		static IntPtr id_onBind_Landroid_content_Intent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/method[@name='onBind' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
		public override unsafe global::Android.OS.IBinder OnBind (global::Android.Content.Intent intent)
		{
			if (id_onBind_Landroid_content_Intent_ == IntPtr.Zero)
				id_onBind_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;");
			try {
				// The argument array lives on the stack only for this call; its length must equal
				// the parameter count in the method descriptor.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (intent);
				global::Android.OS.IBinder __ret;
				// An exact BeaconService dispatches virtually on the Java object. A .NET subclass
				// calls the Java implementation nonvirtually, since a virtual call would reach the
				// subclass's Java override and route back into the .NET override again. The
				// nonvirtual branch looks up its method ID on every call rather than caching it.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_onBind_Landroid_content_Intent_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;"), __args), JniHandleOwnership.TransferLocalRef);
				// The result arrived as a local reference, and GetObject took it over with
				// TransferLocalRef before it is returned.
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to setScanPeriods on a .NET subclass.
		/// </summary>
		static Delegate cb_setScanPeriods_JJZ;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the Register attribute on SetScanPeriods; the delegate is created
		/// once.
		/// </summary>
		static Delegate GetSetScanPeriods_JJZHandler ()
		{
			if (cb_setScanPeriods_JJZ == null)
				cb_setScanPeriods_JJZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, long, bool>) n_SetScanPeriods_JJZ);
			return cb_setScanPeriods_JJZ;
		}

		/// <summary>
		/// Java-to-.NET bridge for setScanPeriods. The two longs and the boolean arrive as plain
		/// values, so only the instance has to be resolved from a handle.
		/// </summary>
		static void n_SetScanPeriods_JJZ (IntPtr jnienv, IntPtr native__this, long scanPeriod, long betweenScanPeriod, bool backgroundFlag)
		{
			global::AltBeaconOrg.BoundBeacon.Service.BeaconService __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.BeaconService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetScanPeriods (scanPeriod, betweenScanPeriod, backgroundFlag);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setScanPeriods.
		/// </summary>
		static IntPtr id_setScanPeriods_JJZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/method[@name='setScanPeriods' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='boolean']]"
		[Register ("setScanPeriods", "(JJZ)V", "GetSetScanPeriods_JJZHandler")]
		public virtual unsafe void SetScanPeriods (long scanPeriod, long betweenScanPeriod, bool backgroundFlag)
		{
			// "(JJZ)V" means two Java longs and a boolean with a void return, which is the order
			// the arguments are packed below.
			if (id_setScanPeriods_JJZ == IntPtr.Zero)
				id_setScanPeriods_JJZ = JNIEnv.GetMethodID (class_ref, "setScanPeriods", "(JJZ)V");
			try {
				// Slot order must follow the descriptor. For example, SetScanPeriods(1100, 0,
				// false) puts 1100 in slot 0, 0 in slot 1 and false in slot 2.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (scanPeriod);
				__args [1] = new JValue (betweenScanPeriod);
				__args [2] = new JValue (backgroundFlag);
				// Same virtual-versus-nonvirtual rule as OnBind.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setScanPeriods_JJZ, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScanPeriods", "(JJZ)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to startMonitoringBeaconsInRegion on a .NET subclass.
		/// </summary>
		static Delegate cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
#pragma warning disable 0169
		static Delegate GetStartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_Handler ()
		{
			if (cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ == null)
				cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_);
			return cb_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
		}

		/// <summary>
		/// Resolves the Region and Callback wrappers without taking ownership, then calls the
		/// virtual .NET method with them. The Callback is passed through under the name p0.
		/// </summary>
		static void n_StartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region, IntPtr native__callback)
		{
			global::AltBeaconOrg.BoundBeacon.Service.BeaconService __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.BeaconService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Service.Callback p0 = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Callback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.StartMonitoringBeaconsInRegion (region, p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for startMonitoringBeaconsInRegion.
		/// </summary>
		static IntPtr id_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/method[@name='startMonitoringBeaconsInRegion' and count(parameter)=2 and parameter[1][@type='org.altbeacon.beacon.Region'] and parameter[2][@type='org.altbeacon.beacon.service.Callback']]"
		[Register ("startMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V", "GetStartMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_Handler")]
		public virtual unsafe void StartMonitoringBeaconsInRegion (global::AltBeaconOrg.BoundBeacon.Region region, global::AltBeaconOrg.BoundBeacon.Service.Callback callback)
		{
			if (id_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ == IntPtr.Zero)
				id_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ = JNIEnv.GetMethodID (class_ref, "startMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V");
			try {
				// Two slots, region then callback, matching the descriptor's parameter order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (region);
				__args [1] = new JValue (callback);
				// Same virtual-versus-nonvirtual rule as OnBind.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to startRangingBeaconsInRegion on a .NET subclass.
		/// </summary>
		static Delegate cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
#pragma warning disable 0169
		static Delegate GetStartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_Handler ()
		{
			if (cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ == null)
				cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_);
			return cb_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
		}

		/// <summary>
		/// Same shape as the monitoring bridge: it resolves the instance, Region and Callback with
		/// DoNotTransfer and forwards them unchanged.
		/// </summary>
		static void n_StartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region, IntPtr native__callback)
		{
			global::AltBeaconOrg.BoundBeacon.Service.BeaconService __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.BeaconService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Service.Callback p0 = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Callback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.StartRangingBeaconsInRegion (region, p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for startRangingBeaconsInRegion.
		/// </summary>
		static IntPtr id_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/method[@name='startRangingBeaconsInRegion' and count(parameter)=2 and parameter[1][@type='org.altbeacon.beacon.Region'] and parameter[2][@type='org.altbeacon.beacon.service.Callback']]"
		[Register ("startRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V", "GetStartRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_Handler")]
		public virtual unsafe void StartRangingBeaconsInRegion (global::AltBeaconOrg.BoundBeacon.Region region, global::AltBeaconOrg.BoundBeacon.Service.Callback callback)
		{
			if (id_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ == IntPtr.Zero)
				id_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ = JNIEnv.GetMethodID (class_ref, "startRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V");
			try {
				// Two slots, region then callback, in descriptor order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (region);
				__args [1] = new JValue (callback);
				// Same virtual-versus-nonvirtual rule as OnBind.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to stopMonitoringBeaconsInRegion on a .NET subclass.
		/// </summary>
		static Delegate cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetStopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		/// <summary>
		/// Resolves the instance and the Region without taking ownership and forwards them to the
		/// virtual .NET method.
		/// </summary>
		static void n_StopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::AltBeaconOrg.BoundBeacon.Service.BeaconService __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.BeaconService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StopMonitoringBeaconsInRegion (region);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for stopMonitoringBeaconsInRegion.
		/// </summary>
		static IntPtr id_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/method[@name='stopMonitoringBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StopMonitoringBeaconsInRegion (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "stopMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (region);
				// Same virtual-versus-nonvirtual rule as OnBind.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to stopRangingBeaconsInRegion on a .NET subclass.
		/// </summary>
		static Delegate cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetStopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_);
			return cb_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		}

		/// <summary>
		/// Resolves the instance and the Region without taking ownership and forwards them to the
		/// virtual .NET method.
		/// </summary>
		static void n_StopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::AltBeaconOrg.BoundBeacon.Service.BeaconService __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.BeaconService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.StopRangingBeaconsInRegion (region);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for stopRangingBeaconsInRegion.
		/// </summary>
		static IntPtr id_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService']/method[@name='stopRangingBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetStopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void StopRangingBeaconsInRegion (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "stopRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (region);
				// Same virtual-versus-nonvirtual rule as OnBind.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService.BeaconBinder']"
		[global::Android.Runtime.Register ("org/altbeacon/beacon/service/BeaconService$BeaconBinder", DoNotGenerateAcw=true)]
		public class BeaconBinder : global::Android.OS.Binder {

			/// <summary>
			/// The new modifier hides the same-named static members inherited from the Binder
			/// binding. Inside this class, class_ref and its cache therefore refer to
			/// BeaconService$BeaconBinder, the JNI name of the nested Java class.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("org/altbeacon/beacon/service/BeaconService$BeaconBinder", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType for the binder drive the same dispatch choice as in
			/// the outer class, but against the nested Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (BeaconService.BeaconBinder); }
			}

			/// <summary>
			/// Wraps an existing Java binder; transfer says whether this wrapper takes over the
			/// given reference.
			/// </summary>
			protected BeaconBinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID of the Java constructor that takes the outer BeaconService instance.
			/// </summary>
			static IntPtr id_ctor_Lorg_altbeacon_beacon_service_BeaconService_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService.BeaconBinder']/constructor[@name='BeaconService.BeaconBinder' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.service.BeaconService']]"
			[Register (".ctor", "(Lorg/altbeacon/beacon/service/BeaconService;)V", "")]
			public unsafe BeaconBinder (global::AltBeaconOrg.BoundBeacon.Service.BeaconService __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a Java instance is already attached, so the binder never gets
				// a second Java object.
				if (Handle != IntPtr.Zero)
					return;
				try {
					// The constructor's single argument is the outer BeaconService, passed by its
					// JNI handle.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (__self);
					// For a .NET subclass, the constructor signature is built at run time from the
					// JNI name of the subclass's declaring type. For example, a subclass nested in
					// a type whose JNI name is "a/b/MyService" gets "(La/b/MyService;)V", with
					// __self as the argument.
					if (GetType () != typeof (BeaconService.BeaconBinder)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(L" + JNIEnv.GetJniName (((MemberInfo) GetType ()).DeclaringType) + ";)V", __args),
								JniHandleOwnership.TransferLocalRef);
						// The signature here must be identical to the one given to
						// StartCreateInstance, so it is rebuilt with the same expression.
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(L" + JNIEnv.GetJniName (((MemberInfo) GetType ()).DeclaringType) + ";)V", __args);
						return;
					}

					// Looked up once against the nested class with the outer-instance signature,
					// then reused for later exact BeaconBinder constructions.
					if (id_ctor_Lorg_altbeacon_beacon_service_BeaconService_ == IntPtr.Zero)
						id_ctor_Lorg_altbeacon_beacon_service_BeaconService_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/altbeacon/beacon/service/BeaconService;)V");
					// Records the new object's handle before FinishCreateInstance runs the Java
					// constructor, as in the outer class.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_altbeacon_beacon_service_BeaconService_, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_altbeacon_beacon_service_BeaconService_, __args);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for Java calls to getService on a .NET subclass of the binder.
			/// </summary>
			static Delegate cb_getService;
#pragma warning disable 0169
			static Delegate GetGetServiceHandler ()
			{
				if (cb_getService == null)
					cb_getService = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetService);
				return cb_getService;
			}

			/// <summary>
			/// Reads the virtual Service property and returns its value to Java as a new local
			/// reference.
			/// </summary>
			static IntPtr n_GetService (IntPtr jnienv, IntPtr native__this)
			{
				global::AltBeaconOrg.BoundBeacon.Service.BeaconService.BeaconBinder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.BeaconService.BeaconBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::AltBeaconOrg.BoundBeacon.Service.BeaconService __ret = __this.Service;
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for getService.
			/// </summary>
			static IntPtr id_getService;
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService.BeaconBinder']/method[@name='getService' and count(parameter)=0]"
			public virtual unsafe global::AltBeaconOrg.BoundBeacon.Service.BeaconService Service {
				// The Register attribute sits on the getter because the Java method getService is
				// exposed here as a read-only property.
				[Register ("getService", "()Lorg/altbeacon/beacon/service/BeaconService;", "GetGetServiceHandler")]
				get {
					if (id_getService == IntPtr.Zero)
						id_getService = JNIEnv.GetMethodID (class_ref, "getService", "()Lorg/altbeacon/beacon/service/BeaconService;");
					try {

						// Same virtual-versus-nonvirtual rule as the outer class; the returned
						// local reference is handed to the wrapper with TransferLocalRef.
						if (GetType () == ThresholdType)
							return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.BeaconService> (JNIEnv.CallObjectMethod (Handle, id_getService), JniHandleOwnership.TransferLocalRef);
						else
							return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.BeaconService> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getService", "()Lorg/altbeacon/beacon/service/BeaconService;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='BeaconService.IncomingHandler']"
		[global::Android.Runtime.Register ("org/altbeacon/beacon/service/BeaconService$IncomingHandler", DoNotGenerateAcw=true)]
		public class IncomingHandler : global::Android.OS.Handler {
			/// <summary>
			/// Only the handle constructor is present, so IncomingHandler can wrap an existing Java
			/// object but cannot be created from .NET through this class.
			/// </summary>
			protected IncomingHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
