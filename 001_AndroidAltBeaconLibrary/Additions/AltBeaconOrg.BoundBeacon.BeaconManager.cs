// The binding's BeaconManager, which 003 calls and no generated file held, in the generator's form, with the
// members the code calls.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconManager", DoNotGenerateAcw=true)]
	public partial class BeaconManager : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI reference to the Java BeaconManager class. It stays IntPtr.Zero until
		/// class_ref is first read, and every method ID below is resolved against it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every member of this class reads class_ref. The static members use it as the call
		/// target, and all members use it to look up method IDs.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The field is passed by ref, so the first lookup stores the class reference in it
				// and later reads reuse that value instead of searching again.
				return JNIEnv.FindClass ("org/altbeacon/beacon/BeaconManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass. Both must keep naming BeaconManager if this
		/// class is renamed or moved.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BeaconManager); }
		}

		/// <summary>
		/// Wraps a Java BeaconManager that already exists. GetObject in GetInstanceForApplication
		/// builds the managed wrapper through this constructor, and transfer says whether the
		/// wrapper takes over the JNI reference.
		/// </summary>
		protected BeaconManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method IDs for the static getter and setter. Each starts at IntPtr.Zero and is filled on
		/// the first call that needs it.
		/// </summary>
		static IntPtr id_isAndroidLScanningDisabled;
		static IntPtr id_setAndroidLScanningDisabled_Z;
		/// <summary>
		/// A static property, so both accessors call through class_ref and need no instance. The
		/// signatures ()Z and (Z)V fix the Java type as boolean.
		/// </summary>
		public static unsafe bool AndroidLScanningDisabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='isAndroidLScanningDisabled' and count(parameter)=0]"
			[Register ("isAndroidLScanningDisabled", "()Z", "")]
			get {
				// A zero ID means the lookup has not run yet. After the first call the stored ID
				// is reused, so the search by name and signature is not repeated.
				if (id_isAndroidLScanningDisabled == IntPtr.Zero)
					id_isAndroidLScanningDisabled = JNIEnv.GetStaticMethodID (class_ref, "isAndroidLScanningDisabled", "()Z");
				// The ID was looked up with GetStaticMethodID because the Java method is static.
				// It must be called with a static call on the class, not on an instance handle.
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_isAndroidLScanningDisabled);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setAndroidLScanningDisabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAndroidLScanningDisabled", "(Z)V", "")]
			set {
				// Uses the same lazy lookup as the getter, but with its own field, because the
				// setter is a different Java method with signature (Z)V.
				if (id_setAndroidLScanningDisabled_Z == IntPtr.Zero)
					id_setAndroidLScanningDisabled_Z = JNIEnv.GetStaticMethodID (class_ref, "setAndroidLScanningDisabled", "(Z)V");
				// Allocates one JValue slot per Java parameter on the stack, so no managed array
				// is created per call. The slot count and order must match the signature.
				JValue* __args = stackalloc JValue [1];
				// The C# bool becomes a JNI boolean, matching the Z in (Z)V.
				__args [0] = new JValue (value);
				// The stack slots live until this setter returns, which covers the synchronous JNI
				// call that reads them.
				JNIEnv.CallStaticVoidMethod (class_ref, id_setAndroidLScanningDisabled_Z, __args);
			}
		}

		/// <summary>
		/// Method ID for the static factory, looked up on its first call.
		/// </summary>
		static IntPtr id_getInstanceForApplication_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getInstanceForApplication' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstanceForApplication", "(Landroid/content/Context;)Lorg/altbeacon/beacon/BeaconManager;", "")]
		public static unsafe global::AltBeaconOrg.BoundBeacon.BeaconManager GetInstanceForApplication (global::Android.Content.Context context)
		{
			// Resolved with GetStaticMethodID because the factory is called on the class, not on
			// an instance.
			if (id_getInstanceForApplication_Landroid_content_Context_ == IntPtr.Zero)
				id_getInstanceForApplication_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstanceForApplication", "(Landroid/content/Context;)Lorg/altbeacon/beacon/BeaconManager;");
			JValue* __args = stackalloc JValue [1];
			// The Context argument goes to Java as its object reference.
			__args [0] = new JValue (context);
			// The call returns a JNI local reference, and TransferLocalRef hands it to GetObject.
			// GetObject either returns the wrapper already registered for that Java object or
			// builds one with the protected constructor.
			return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconManager> (JNIEnv.CallStaticObjectMethod (class_ref, id_getInstanceForApplication_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID for the instance getter, resolved on first read.
		/// </summary>
		static IntPtr id_getBeaconParsers;
		/// <summary>
		/// Each read makes a new JNI call and wraps the returned java.util.List. Nothing is cached
		/// on the managed side.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::AltBeaconOrg.BoundBeacon.BeaconParser> BeaconParsers {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='getBeaconParsers' and count(parameter)=0]"
			[Register ("getBeaconParsers", "()Ljava/util/List;", "")]
			get {
				// Instance methods use GetMethodID. The ID is valid for every BeaconManager
				// object, which is why one static field serves all instances.
				if (id_getBeaconParsers == IntPtr.Zero)
					id_getBeaconParsers = JNIEnv.GetMethodID (class_ref, "getBeaconParsers", "()Ljava/util/List;");
				// The local reference to the Java list goes to FromJniHandle with
				// TransferLocalRef, which presents it to managed callers as an IList of
				// BeaconParser.
				return global::Android.Runtime.JavaList<global::AltBeaconOrg.BoundBeacon.BeaconParser>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBeaconParsers), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for checkAvailability, resolved on the first call.
		/// </summary>
		static IntPtr id_checkAvailability;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='checkAvailability' and count(parameter)=0]"
		[Register ("checkAvailability", "()Z", "")]
		public unsafe bool CheckAvailability ()
		{
			if (id_checkAvailability == IntPtr.Zero)
				id_checkAvailability = JNIEnv.GetMethodID (class_ref, "checkAvailability", "()Z");
			// Called on this object's Handle, so the wrapper must still hold a live Java
			// reference. The Java boolean comes back as a C# bool.
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_checkAvailability);
		}

		/// <summary>
		/// Method ID for setBackgroundMode, filled on first use.
		/// </summary>
		static IntPtr id_setBackgroundMode_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setBackgroundMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setBackgroundMode", "(Z)V", "")]
		public unsafe void SetBackgroundMode (bool backgroundMode)
		{
			if (id_setBackgroundMode_Z == IntPtr.Zero)
				id_setBackgroundMode_Z = JNIEnv.GetMethodID (class_ref, "setBackgroundMode", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// The flag is sent as a Java boolean, matching (Z)V.
			__args [0] = new JValue (backgroundMode);
			// A void instance call with this object's Handle as the receiver.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setBackgroundMode_Z, __args);
		}

		/// <summary>
		/// Method ID for setForegroundScanPeriod. Each of the four period setters keeps its own
		/// field because each names a different Java method.
		/// </summary>
		static IntPtr id_setForegroundScanPeriod_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setForegroundScanPeriod' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setForegroundScanPeriod", "(J)V", "")]
		public unsafe void SetForegroundScanPeriod (long p0)
		{
			if (id_setForegroundScanPeriod_J == IntPtr.Zero)
				id_setForegroundScanPeriod_J = JNIEnv.GetMethodID (class_ref, "setForegroundScanPeriod", "(J)V");
			JValue* __args = stackalloc JValue [1];
			// The long goes over as a Java long (J). No range check is made here, so zero or
			// negative values reach Java unchanged.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setForegroundScanPeriod_J, __args);
		}

		/// <summary>
		/// Method ID for setForegroundBetweenScanPeriod.
		/// </summary>
		static IntPtr id_setForegroundBetweenScanPeriod_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setForegroundBetweenScanPeriod' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setForegroundBetweenScanPeriod", "(J)V", "")]
		public unsafe void SetForegroundBetweenScanPeriod (long p0)
		{
			if (id_setForegroundBetweenScanPeriod_J == IntPtr.Zero)
				id_setForegroundBetweenScanPeriod_J = JNIEnv.GetMethodID (class_ref, "setForegroundBetweenScanPeriod", "(J)V");
			JValue* __args = stackalloc JValue [1];
			// Uses the same long-to-J conversion as SetForegroundScanPeriod, with the value passed
			// as given.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setForegroundBetweenScanPeriod_J, __args);
		}

		/// <summary>
		/// Method ID for setBackgroundScanPeriod.
		/// </summary>
		static IntPtr id_setBackgroundScanPeriod_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setBackgroundScanPeriod' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setBackgroundScanPeriod", "(J)V", "")]
		public unsafe void SetBackgroundScanPeriod (long p0)
		{
			if (id_setBackgroundScanPeriod_J == IntPtr.Zero)
				id_setBackgroundScanPeriod_J = JNIEnv.GetMethodID (class_ref, "setBackgroundScanPeriod", "(J)V");
			JValue* __args = stackalloc JValue [1];
			// The value is passed as a Java long, matching (J)V.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setBackgroundScanPeriod_J, __args);
		}

		/// <summary>
		/// Method ID for setBackgroundBetweenScanPeriod.
		/// </summary>
		static IntPtr id_setBackgroundBetweenScanPeriod_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='setBackgroundBetweenScanPeriod' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setBackgroundBetweenScanPeriod", "(J)V", "")]
		public unsafe void SetBackgroundBetweenScanPeriod (long p0)
		{
			if (id_setBackgroundBetweenScanPeriod_J == IntPtr.Zero)
				id_setBackgroundBetweenScanPeriod_J = JNIEnv.GetMethodID (class_ref, "setBackgroundBetweenScanPeriod", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Like the other period setters, this returns nothing and only forwards the value to
			// the Java instance.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setBackgroundBetweenScanPeriod_J, __args);
		}

		/// <summary>
		/// Method ID for bind, resolved on first use.
		/// </summary>
		static IntPtr id_bind_Lorg_altbeacon_beacon_BeaconConsumer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='bind' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconConsumer']]"
		[Register ("bind", "(Lorg/altbeacon/beacon/BeaconConsumer;)V", "")]
		public unsafe void Bind (global::AltBeaconOrg.BoundBeacon.IBeaconConsumer consumer)
		{
			if (id_bind_Lorg_altbeacon_beacon_BeaconConsumer_ == IntPtr.Zero)
				id_bind_Lorg_altbeacon_beacon_BeaconConsumer_ = JNIEnv.GetMethodID (class_ref, "bind", "(Lorg/altbeacon/beacon/BeaconConsumer;)V");
			JValue* __args = stackalloc JValue [1];
			// A null consumer is sent as IntPtr.Zero, a Java null. Any other consumer is cast to
			// Java.Lang.Object to reach its Handle. IBeaconConsumer only requires IJavaObject, so
			// a consumer that does not derive from Java.Lang.Object throws InvalidCastException
			// here, before any Java call.
			__args [0] = new JValue ((consumer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
			// Hands the consumer's Java reference to bind on this manager.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_bind_Lorg_altbeacon_beacon_BeaconConsumer_, __args);
		}

		/// <summary>
		/// Method ID for addMonitorNotifier.
		/// </summary>
		static IntPtr id_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='addMonitorNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.MonitorNotifier']]"
		[Register ("addMonitorNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)V", "")]
		public unsafe void AddMonitorNotifier (global::AltBeaconOrg.BoundBeacon.IMonitorNotifier notifier)
		{
			if (id_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ == IntPtr.Zero)
				id_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_ = JNIEnv.GetMethodID (class_ref, "addMonitorNotifier", "(Lorg/altbeacon/beacon/MonitorNotifier;)V");
			JValue* __args = stackalloc JValue [1];
			// Follows the same null and cast rule as Bind: a null notifier becomes a Java null,
			// and a notifier that is not a Java.Lang.Object fails the cast.
			__args [0] = new JValue ((notifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addMonitorNotifier_Lorg_altbeacon_beacon_MonitorNotifier_, __args);
		}

		/// <summary>
		/// Method ID for addRangeNotifier.
		/// </summary>
		static IntPtr id_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='addRangeNotifier' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.RangeNotifier']]"
		[Register ("addRangeNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)V", "")]
		public unsafe void AddRangeNotifier (global::AltBeaconOrg.BoundBeacon.IRangeNotifier notifier)
		{
			if (id_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ == IntPtr.Zero)
				id_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_ = JNIEnv.GetMethodID (class_ref, "addRangeNotifier", "(Lorg/altbeacon/beacon/RangeNotifier;)V");
			JValue* __args = stackalloc JValue [1];
			// Same conversion as AddMonitorNotifier, but the Java parameter type is RangeNotifier.
			__args [0] = new JValue ((notifier == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notifier).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addRangeNotifier_Lorg_altbeacon_beacon_RangeNotifier_, __args);
		}

		/// <summary>
		/// Method ID for startMonitoringBeaconsInRegion. The other three region methods have the
		/// same shape, each with its own cached ID.
		/// </summary>
		static IntPtr id_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='startMonitoringBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("startMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "")]
		public unsafe void StartMonitoringBeaconsInRegion (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "startMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			// The Region wrapper goes to Java as its object reference.
			__args [0] = new JValue (region);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_startMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_, __args);
		}

		/// <summary>
		/// Method ID for stopMonitoringBeaconsInRegion.
		/// </summary>
		static IntPtr id_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='stopMonitoringBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "")]
		public unsafe void StopMonitoringBeaconsInRegion (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "stopMonitoringBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (region);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_stopMonitoringBeaconsInRegion_Lorg_altbeacon_beacon_Region_, __args);
		}

		/// <summary>
		/// Method ID for startRangingBeaconsInRegion.
		/// </summary>
		static IntPtr id_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='startRangingBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("startRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "")]
		public unsafe void StartRangingBeaconsInRegion (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "startRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (region);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_startRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_, __args);
		}

		/// <summary>
		/// Method ID for stopRangingBeaconsInRegion.
		/// </summary>
		static IntPtr id_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconManager']/method[@name='stopRangingBeaconsInRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("stopRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V", "")]
		public unsafe void StopRangingBeaconsInRegion (global::AltBeaconOrg.BoundBeacon.Region region)
		{
			if (id_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ == IntPtr.Zero)
				id_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_ = JNIEnv.GetMethodID (class_ref, "stopRangingBeaconsInRegion", "(Lorg/altbeacon/beacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (region);
			// Passes the region to the Java instance method. The call returns nothing.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_stopRangingBeaconsInRegion_Lorg_altbeacon_beacon_Region_, __args);
		}
	}
}
