/*
 * Wraps the Java class org.altbeacon.beacon.service.MonitoringStatus so managed code can call it
 * through JNI, and lets managed subclasses override its virtual methods. Most members share one
 * shape: a static method-ID field filled on first use from class_ref, a wrapper that packs
 * arguments into a stackalloc'd JValue array and calls into Java, and a cached delegate plus n_
 * callback through which Java reaches a managed override. Each instance wrapper picks virtual or
 * nonvirtual dispatch by comparing the runtime type with ThresholdType. Instances come from the
 * public constructor, which creates a new Java object, or from GetInstanceForApplication and the
 * handle constructor, which wrap an existing one.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

#pragma warning disable 1591

namespace AltBeaconOrg.BoundBeacon.Service {
	/// <summary>
	/// DoNotGenerateAcw tells the Android build not to emit a Java callable wrapper for this class
	/// itself, because the Java class named here already exists; managed subclasses still get their
	/// own wrappers.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/MonitoringStatus", DoNotGenerateAcw=true)]
	public class MonitoringStatus : global::Java.Lang.Object {
		/// <summary>
		/// A C# const is copied into every assembly that reads it, so if the Java field's value
		/// changes, callers keep the old string until they are rebuilt against an updated copy of
		/// this value.
		/// </summary>
		[global::Android.Runtime.Register ("STATUS_PRESERVATION_FILE_NAME")]
		public const string StatusPreservationFileName = (string) "org.altbeacon.beacon.service.monitoring_status_state";

		/// <summary>
		/// Caches the JNI class reference; it starts as IntPtr.Zero, and the ref parameter lets
		/// JNIEnv.FindClass fill it once and return the cached value afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup and static call below goes through this property, so the Java
		/// class is resolved lazily the first time any member is used, not when this type is
		/// loaded.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/MonitoringStatus", ref java_class_handle);
			}
		}

		/// <summary>
		/// Paired with ThresholdType: when a managed subclass calls a wrapper, the call is made
		/// nonvirtually against this Java class so it runs the Java implementation directly instead
		/// of bouncing back into the subclass override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Wrappers compare the object's runtime type against this; an exact match means no managed
		/// override can exist, so a plain virtual Java call is safe.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MonitoringStatus); }
		}

		/// <summary>
		/// Used when an existing Java object needs a managed wrapper, for example the result of
		/// GetInstanceForApplication; transfer says whether the wrapper takes over and later frees
		/// the passed JNI reference.
		/// </summary>
		protected MonitoringStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Method ID for the Java constructor taking a Context, cached after the first construction
		/// of an exact MonitoringStatus; subclasses never use it.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe MonitoringStatus (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this managed peer is
			// being attached to it, so creating a second Java instance must be skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The stackalloc buffer lives only for this call, which is enough because JNI
				// reads the arguments during the constructor call and keeps no pointer to them.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				// For a managed subclass, the Java callable wrapper of that subclass must be
				// instantiated, so creation is keyed by the managed type rather than by the cached
				// base-class constructor ID.
				if (((object) this).GetType () != typeof (MonitoringStatus)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "(Landroid/content/Context;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Creation is split into StartCreateInstance (allocate) and
					// FinishCreateInstance (run the constructor) so the handle is set before the
					// Java constructor runs; any callback into managed code from inside that
					// constructor can then find this object.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Landroid/content/Context;)V", __args);
					return;
				}

				// A zero ID means the constructor has not been looked up yet; the lookup result is
				// reused for every later construction.
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				// TransferLocalRef hands the local reference returned by JNI to this object, which
				// turns it into its own long-lived reference and releases the local one.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Same two-step order as the subclass branch: the handle is already stored before
				// the Java constructor body executes.
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate Java calls when a managed subclass overrides
		/// LastMonitoringStatusUpdateTime; null until the runtime first asks for it.
		/// </summary>
		static Delegate cb_getLastMonitoringStatusUpdateTime;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the getter below; the runtime calls it while
		/// registering native methods for a subclass, and the cached delegate keeps the callback
		/// alive for as long as Java may invoke it.
		/// </summary>
		static Delegate GetGetLastMonitoringStatusUpdateTimeHandler ()
		{
			if (cb_getLastMonitoringStatusUpdateTime == null)
				cb_getLastMonitoringStatusUpdateTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLastMonitoringStatusUpdateTime);
			return cb_getLastMonitoringStatusUpdateTime;
		}

		/// <summary>
		/// Entry point from Java: it resolves the managed peer of the Java object and reads the
		/// virtual property, which reaches the subclass override.
		/// </summary>
		static long n_GetLastMonitoringStatusUpdateTime (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference arrives from the calling Java frame,
			// which still owns it; taking ownership here would release a reference the caller
			// relies on.
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LastMonitoringStatusUpdateTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI ID of getLastMonitoringStatusUpdateTime; the "()J" signature means no
		/// arguments and a Java long result, returned unchanged as a C# long.
		/// </summary>
		static IntPtr id_getLastMonitoringStatusUpdateTime;
		protected virtual unsafe long LastMonitoringStatusUpdateTime {
			[global::Android.Runtime.Register ("getLastMonitoringStatusUpdateTime", "()J", "GetGetLastMonitoringStatusUpdateTimeHandler")]
			get {
				// Looked up once against class_ref; the nonvirtual branch below looks its ID up on
				// every call instead of using this cache.
				if (id_getLastMonitoringStatusUpdateTime == IntPtr.Zero)
					id_getLastMonitoringStatusUpdateTime = JNIEnv.GetMethodID (class_ref, "getLastMonitoringStatusUpdateTime", "()J");
				try {
					// Exact type uses a virtual Java call; a subclass uses
					// CallNonvirtualLongMethod so that a managed override calling base reaches the
					// Java body instead of recursing into itself.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getLastMonitoringStatusUpdateTime);
					else
						return JNIEnv.CallNonvirtualLongMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastMonitoringStatusUpdateTime", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the addRegion callback; same lazy, once-only creation as the other
		/// cb_ fields.
		/// </summary>
		static Delegate cb_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
#pragma warning disable 0169
		static Delegate GetAddRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_Handler ()
		{
			if (cb_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ == null)
				cb_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_);
			return cb_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
		}

		/// <summary>
		/// Java passes the receiver and both arguments as raw references; each is turned into its
		/// managed wrapper before the virtual AddRegion is invoked.
		/// </summary>
		static void n_AddRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region, IntPtr native__callback)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Java reference passed here yields a null managed argument, which the override
			// then receives as is.
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Service.Callback _callback = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Callback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.AddRegion (region, _callback);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for addRegion, whose signature takes a Region and a Callback and returns void.
		/// </summary>
		static IntPtr id_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_;
		[global::Android.Runtime.Register ("addRegion", "(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V", "GetAddRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_Handler")]
		public virtual unsafe void AddRegion (global::AltBeaconOrg.BoundBeacon.Region region, global::AltBeaconOrg.BoundBeacon.Service.Callback callback)
		{
			// Lazy lookup: the first AddRegion call pays for GetMethodID, later calls reuse the
			// stored ID.
			if (id_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ == IntPtr.Zero)
				id_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_ = JNIEnv.GetMethodID (class_ref, "addRegion", "(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V");
			try {
				// Two slots, in the Java parameter order: region first, callback second; swapping
				// them would pass mismatched types to the Java method.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (region);
				__args [1] = new JValue (callback);
				// Same dispatch rule as every wrapper here: virtual for an exact MonitoringStatus,
				// nonvirtual against ThresholdClass for a managed subclass.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addRegion_Lorg_altbeacon_beacon_Region_Lorg_altbeacon_beacon_service_Callback_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addRegion", "(Lorg/altbeacon/beacon/Region;Lorg/altbeacon/beacon/service/Callback;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for clear; Java invokes it only for subclasses that override Clear.
		/// </summary>
		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Clear takes no arguments, so no JValue buffer is allocated; the wrapper only resolves
		/// the ID and dispatches.
		/// </summary>
		static IntPtr id_clear;
		[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			try {

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_clear);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Static Java method, so its ID comes from GetStaticMethodID and no virtual/nonvirtual
		/// choice is made; there is no override callback either.
		/// </summary>
		static IntPtr id_getInstanceForApplication_Landroid_content_Context_;
		[global::Android.Runtime.Register ("getInstanceForApplication", "(Landroid/content/Context;)Lorg/altbeacon/beacon/service/MonitoringStatus;", "")]
		public static unsafe global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus GetInstanceForApplication (global::Android.Content.Context context)
		{
			// Resolved on the first call and reused afterwards, same as the instance method IDs.
			if (id_getInstanceForApplication_Landroid_content_Context_ == IntPtr.Zero)
				id_getInstanceForApplication_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstanceForApplication", "(Landroid/content/Context;)Lorg/altbeacon/beacon/service/MonitoringStatus;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				// The returned local reference is passed with TransferLocalRef, so GetObject
				// either reuses an existing managed peer for that Java object or builds one with
				// the handle constructor, and the local reference is released either way.
				global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstanceForApplication_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for regions, used when a subclass overrides Regions.
		/// </summary>
		static Delegate cb_regions;
#pragma warning disable 0169
		static Delegate GetRegionsHandler ()
		{
			if (cb_regions == null)
				cb_regions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Regions);
			return cb_regions;
		}

		/// <summary>
		/// Returns a raw pointer because Java expects a java.util.Set reference back, not a managed
		/// collection.
		/// </summary>
		static IntPtr n_Regions (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle converts whatever ICollection the override returns into a Java Set
			// reference that the Java caller then owns as a local reference.
			return JavaSet<global::AltBeaconOrg.BoundBeacon.Region>.ToLocalJniHandle (__this.Regions ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for regions; the Java method returns a Set, exposed to C# as an ICollection of
		/// Region.
		/// </summary>
		static IntPtr id_regions;
		[global::Android.Runtime.Register ("regions", "()Ljava/util/Set;", "GetRegionsHandler")]
		public virtual unsafe global::System.Collections.Generic.ICollection<global::AltBeaconOrg.BoundBeacon.Region> Regions ()
		{
			if (id_regions == IntPtr.Zero)
				id_regions = JNIEnv.GetMethodID (class_ref, "regions", "()Ljava/util/Set;");
			try {

				// JavaSet.FromJniHandle wraps the Java set and takes over the local reference, so
				// the returned collection reads the Java set's contents through JNI rather than
				// holding a separate copy.
				if (((object) this).GetType () == ThresholdType)
					return JavaSet<global::AltBeaconOrg.BoundBeacon.Region>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_regions), JniHandleOwnership.TransferLocalRef);
				else
					return JavaSet<global::AltBeaconOrg.BoundBeacon.Region>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "regions", "()Ljava/util/Set;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for regionsCount.
		/// </summary>
		static Delegate cb_regionsCount;
#pragma warning disable 0169
		static Delegate GetRegionsCountHandler ()
		{
			if (cb_regionsCount == null)
				cb_regionsCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_RegionsCount);
			return cb_regionsCount;
		}

		/// <summary>
		/// The int result of the managed override is returned straight to Java as a Java int.
		/// </summary>
		static int n_RegionsCount (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RegionsCount ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for regionsCount, signature "()I": no arguments, Java int result.
		/// </summary>
		static IntPtr id_regionsCount;
		[global::Android.Runtime.Register ("regionsCount", "()I", "GetRegionsCountHandler")]
		public virtual unsafe int RegionsCount ()
		{
			if (id_regionsCount == IntPtr.Zero)
				id_regionsCount = JNIEnv.GetMethodID (class_ref, "regionsCount", "()I");
			try {

				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_regionsCount);
				else
					return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "regionsCount", "()I"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for removeRegion.
		/// </summary>
		static Delegate cb_removeRegion_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetRemoveRegion_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_removeRegion_Lorg_altbeacon_beacon_Region_ == null)
				cb_removeRegion_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveRegion_Lorg_altbeacon_beacon_Region_);
			return cb_removeRegion_Lorg_altbeacon_beacon_Region_;
		}

		static void n_RemoveRegion_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			__this.RemoveRegion (region);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for removeRegion, which takes one Region and returns void.
		/// </summary>
		static IntPtr id_removeRegion_Lorg_altbeacon_beacon_Region_;
		[global::Android.Runtime.Register ("removeRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetRemoveRegion_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe void RemoveRegion (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_removeRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_removeRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "removeRegion", "(Lorg/altbeacon/beacon/Region;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (region);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_removeRegion_Lorg_altbeacon_beacon_Region_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeRegion", "(Lorg/altbeacon/beacon/Region;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for restoreMonitoringStatus; the wrapper is protected, so only subclasses
		/// can call or override it from managed code.
		/// </summary>
		static Delegate cb_restoreMonitoringStatus;
#pragma warning disable 0169
		static Delegate GetRestoreMonitoringStatusHandler ()
		{
			if (cb_restoreMonitoringStatus == null)
				cb_restoreMonitoringStatus = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RestoreMonitoringStatus);
			return cb_restoreMonitoringStatus;
		}

		static void n_RestoreMonitoringStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RestoreMonitoringStatus ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for restoreMonitoringStatus, a no-argument void method.
		/// </summary>
		static IntPtr id_restoreMonitoringStatus;
		[global::Android.Runtime.Register ("restoreMonitoringStatus", "()V", "GetRestoreMonitoringStatusHandler")]
		protected virtual unsafe void RestoreMonitoringStatus ()
		{
			if (id_restoreMonitoringStatus == IntPtr.Zero)
				id_restoreMonitoringStatus = JNIEnv.GetMethodID (class_ref, "restoreMonitoringStatus", "()V");
			try {

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_restoreMonitoringStatus);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "restoreMonitoringStatus", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for saveMonitoringStatusIfOn, another protected no-argument member.
		/// </summary>
		static Delegate cb_saveMonitoringStatusIfOn;
#pragma warning disable 0169
		static Delegate GetSaveMonitoringStatusIfOnHandler ()
		{
			if (cb_saveMonitoringStatusIfOn == null)
				cb_saveMonitoringStatusIfOn = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SaveMonitoringStatusIfOn);
			return cb_saveMonitoringStatusIfOn;
		}

		static void n_SaveMonitoringStatusIfOn (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveMonitoringStatusIfOn ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for saveMonitoringStatusIfOn; the call path is identical to Clear apart from
		/// the method name.
		/// </summary>
		static IntPtr id_saveMonitoringStatusIfOn;
		[global::Android.Runtime.Register ("saveMonitoringStatusIfOn", "()V", "GetSaveMonitoringStatusIfOnHandler")]
		protected virtual unsafe void SaveMonitoringStatusIfOn ()
		{
			if (id_saveMonitoringStatusIfOn == IntPtr.Zero)
				id_saveMonitoringStatusIfOn = JNIEnv.GetMethodID (class_ref, "saveMonitoringStatusIfOn", "()V");
			try {

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_saveMonitoringStatusIfOn);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "saveMonitoringStatusIfOn", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for startStatusPreservation.
		/// </summary>
		static Delegate cb_startStatusPreservation;
#pragma warning disable 0169
		static Delegate GetStartStatusPreservationHandler ()
		{
			if (cb_startStatusPreservation == null)
				cb_startStatusPreservation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartStatusPreservation);
			return cb_startStatusPreservation;
		}

		static void n_StartStatusPreservation (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartStatusPreservation ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for startStatusPreservation, a public no-argument void method.
		/// </summary>
		static IntPtr id_startStatusPreservation;
		[global::Android.Runtime.Register ("startStatusPreservation", "()V", "GetStartStatusPreservationHandler")]
		public virtual unsafe void StartStatusPreservation ()
		{
			if (id_startStatusPreservation == IntPtr.Zero)
				id_startStatusPreservation = JNIEnv.GetMethodID (class_ref, "startStatusPreservation", "()V");
			try {

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_startStatusPreservation);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startStatusPreservation", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for stateOf, whose callback must return an object reference to Java.
		/// </summary>
		static Delegate cb_stateOf_Lorg_altbeacon_beacon_Region_;
#pragma warning disable 0169
		static Delegate GetStateOf_Lorg_altbeacon_beacon_Region_Handler ()
		{
			if (cb_stateOf_Lorg_altbeacon_beacon_Region_ == null)
				cb_stateOf_Lorg_altbeacon_beacon_Region_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_StateOf_Lorg_altbeacon_beacon_Region_);
			return cb_stateOf_Lorg_altbeacon_beacon_Region_;
		}

		static IntPtr n_StateOf_Lorg_altbeacon_beacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_region)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Region region = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Region> (native_region, JniHandleOwnership.DoNotTransfer);
			// The managed RegionMonitoringState is converted to a local JNI reference, which is
			// what Java expects as the return value of stateOf.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.StateOf (region));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for stateOf: one Region in, one RegionMonitoringState out.
		/// </summary>
		static IntPtr id_stateOf_Lorg_altbeacon_beacon_Region_;
		[global::Android.Runtime.Register ("stateOf", "(Lorg/altbeacon/beacon/Region;)Lorg/altbeacon/beacon/service/RegionMonitoringState;", "GetStateOf_Lorg_altbeacon_beacon_Region_Handler")]
		public virtual unsafe global::AltBeaconOrg.BoundBeacon.Service.RegionMonitoringState StateOf (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_stateOf_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_stateOf_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "stateOf", "(Lorg/altbeacon/beacon/Region;)Lorg/altbeacon/beacon/service/RegionMonitoringState;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (region);

				// The returned local reference is wrapped with TransferLocalRef, so the wrapper
				// owns it and the caller has nothing to release.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.RegionMonitoringState> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_stateOf_Lorg_altbeacon_beacon_Region_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.RegionMonitoringState> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stateOf", "(Lorg/altbeacon/beacon/Region;)Lorg/altbeacon/beacon/service/RegionMonitoringState;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for stopStatusPreservation.
		/// </summary>
		static Delegate cb_stopStatusPreservation;
#pragma warning disable 0169
		static Delegate GetStopStatusPreservationHandler ()
		{
			if (cb_stopStatusPreservation == null)
				cb_stopStatusPreservation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopStatusPreservation);
			return cb_stopStatusPreservation;
		}

		static void n_StopStatusPreservation (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopStatusPreservation ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for stopStatusPreservation, the public no-argument counterpart of
		/// StartStatusPreservation.
		/// </summary>
		static IntPtr id_stopStatusPreservation;
		[global::Android.Runtime.Register ("stopStatusPreservation", "()V", "GetStopStatusPreservationHandler")]
		public virtual unsafe void StopStatusPreservation ()
		{
			if (id_stopStatusPreservation == IntPtr.Zero)
				id_stopStatusPreservation = JNIEnv.GetMethodID (class_ref, "stopStatusPreservation", "()V");
			try {

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_stopStatusPreservation);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopStatusPreservation", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for updateMonitoringStatusTime; the "_J" suffix mirrors the Java long
		/// parameter in its signature.
		/// </summary>
		static Delegate cb_updateMonitoringStatusTime_J;
#pragma warning disable 0169
		static Delegate GetUpdateMonitoringStatusTime_JHandler ()
		{
			if (cb_updateMonitoringStatusTime_J == null)
				cb_updateMonitoringStatusTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_UpdateMonitoringStatusTime_J);
			return cb_updateMonitoringStatusTime_J;
		}

		/// <summary>
		/// The Java long arrives as a plain C# long, so no conversion step is needed before calling
		/// the override.
		/// </summary>
		static void n_UpdateMonitoringStatusTime_J (IntPtr jnienv, IntPtr native__this, long time)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateMonitoringStatusTime (time);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for updateMonitoringStatusTime, signature "(J)V": one Java long in, nothing
		/// returned.
		/// </summary>
		static IntPtr id_updateMonitoringStatusTime_J;
		[global::Android.Runtime.Register ("updateMonitoringStatusTime", "(J)V", "GetUpdateMonitoringStatusTime_JHandler")]
		protected virtual unsafe void UpdateMonitoringStatusTime (long time)
		{
			if (id_updateMonitoringStatusTime_J == IntPtr.Zero)
				id_updateMonitoringStatusTime_J = JNIEnv.GetMethodID (class_ref, "updateMonitoringStatusTime", "(J)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue has a long constructor, so the value is passed through as a 64-bit Java
				// long with no narrowing.
				__args [0] = new JValue (time);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_updateMonitoringStatusTime_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateMonitoringStatusTime", "(J)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for updateNewlyInsideInRegionsContaining, which takes a Beacon rather
		/// than a Region.
		/// </summary>
		static Delegate cb_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_;
#pragma warning disable 0169
		static Delegate GetUpdateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_Handler ()
		{
			if (cb_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_ == null)
				cb_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_);
			return cb_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_;
		}

		static void n_UpdateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Beacon beacon = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer);
			__this.UpdateNewlyInsideInRegionsContaining (beacon);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for updateNewlyInsideInRegionsContaining; the Beacon argument is passed as a
		/// single object reference.
		/// </summary>
		static IntPtr id_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_;
		[global::Android.Runtime.Register ("updateNewlyInsideInRegionsContaining", "(Lorg/altbeacon/beacon/Beacon;)V", "GetUpdateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_Handler")]
		public virtual unsafe void UpdateNewlyInsideInRegionsContaining (global::AltBeaconOrg.BoundBeacon.Beacon beacon)
		{
			if (id_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_ == IntPtr.Zero)
				id_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_ = JNIEnv.GetMethodID (class_ref, "updateNewlyInsideInRegionsContaining", "(Lorg/altbeacon/beacon/Beacon;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (beacon);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_updateNewlyInsideInRegionsContaining_Lorg_altbeacon_beacon_Beacon_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateNewlyInsideInRegionsContaining", "(Lorg/altbeacon/beacon/Beacon;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for updateNewlyOutside, the last overridable member and the same shape as
		/// Clear.
		/// </summary>
		static Delegate cb_updateNewlyOutside;
#pragma warning disable 0169
		static Delegate GetUpdateNewlyOutsideHandler ()
		{
			if (cb_updateNewlyOutside == null)
				cb_updateNewlyOutside = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UpdateNewlyOutside);
			return cb_updateNewlyOutside;
		}

		static void n_UpdateNewlyOutside (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.MonitoringStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateNewlyOutside ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for updateNewlyOutside, a public no-argument void method dispatched by the
		/// same virtual/nonvirtual rule.
		/// </summary>
		static IntPtr id_updateNewlyOutside;
		[global::Android.Runtime.Register ("updateNewlyOutside", "()V", "GetUpdateNewlyOutsideHandler")]
		public virtual unsafe void UpdateNewlyOutside ()
		{
			if (id_updateNewlyOutside == IntPtr.Zero)
				id_updateNewlyOutside = JNIEnv.GetMethodID (class_ref, "updateNewlyOutside", "()V");
			try {

				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_updateNewlyOutside);
				else
					JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "updateNewlyOutside", "()V"));
			} finally {
			}
		}

	}
}
