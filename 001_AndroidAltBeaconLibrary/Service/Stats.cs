/*
 * Lets .NET code use a Java statistics object and its nested Sample record through JNI, and lets
 * Java call back into .NET overrides. Each member looks up a JNI field or method ID the first time
 * it is used and keeps it in a static, so later calls on any instance skip the lookup. Sample
 * properties read and write Java fields directly on the object behind Handle. Stats members call
 * Java methods. When the wrapper's runtime type is a .NET subclass, the call is made nonvirtually,
 * so it reaches the Java code instead of coming back into the override. The static n_ methods,
 * reached through the cached delegates their handler getters return, are the Java-to-.NET entry
 * points for those overrides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon.Service
{
	/// <summary>
	/// Wraps the Java class named in the Register attribute. DoNotGenerateAcw means this type
	/// declares no Java callable wrapper of its own. Instances obtained from Instance share the
	/// Java object returned by getInstance.
	/// </summary>
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/Stats", DoNotGenerateAcw=true)]
	public class Stats : global::Java.Lang.Object
	{
		/// <summary>
		/// Nested wrapper over the Java Sample class. Its six properties map one-to-one onto Java
		/// fields, so any value set here is visible to Java code holding the same object.
		/// </summary>
		[global::Android.Runtime.Register ("org/altbeacon/beacon/service/Stats$Sample", DoNotGenerateAcw=true)]
		public class Sample : global::Java.Lang.Object
		{
			/// <summary>
			/// Field IDs are per class, not per object, so one static per field serves every Sample
			/// instance. IntPtr.Zero means the field has not been looked up yet.
			/// </summary>
			static IntPtr detectionCount_jfieldId;
			static IntPtr firstDetectionTime_jfieldId;
			static IntPtr lastDetectionTime_jfieldId;
			static IntPtr maxMillisBetweenDetections_jfieldId;
			static IntPtr sampleStartTime_jfieldId;
			static IntPtr sampleStopTime_jfieldId;

			/// <summary>
			/// The JNI signature "J" is a Java long, which matches the C# long returned by
			/// GetLongField and written by SetField.
			/// </summary>
			[global::Android.Runtime.Register ("detectionCount")]
			public long DetectionCount {
				get {
					if (detectionCount_jfieldId == IntPtr.Zero)
						detectionCount_jfieldId = JNIEnv.GetFieldID (class_ref, "detectionCount", "J");
					return JNIEnv.GetLongField (Handle, detectionCount_jfieldId);
				}
				set {
					if (detectionCount_jfieldId == IntPtr.Zero)
						detectionCount_jfieldId = JNIEnv.GetFieldID (class_ref, "detectionCount", "J");
					try {
						JNIEnv.SetField (Handle, detectionCount_jfieldId, value);
					} finally {
					}
				}
			}
			/// <summary>
			/// Date fields use the object signature "Ljava/util/Date;". Reads and writes go
			/// straight to the Java field, with no cached copy kept on the .NET side.
			/// </summary>
			[global::Android.Runtime.Register ("firstDetectionTime")]
			public unsafe global::Java.Util.Date FirstDetectionTime {
				get {
					if (firstDetectionTime_jfieldId == IntPtr.Zero)
						firstDetectionTime_jfieldId = JNIEnv.GetFieldID (class_ref, "firstDetectionTime", "Ljava/util/Date;");
					// GetObjectField returns a new local reference. TransferLocalRef hands it to
					// the returned wrapper, which then takes over releasing it.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, firstDetectionTime_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (firstDetectionTime_jfieldId == IntPtr.Zero)
						firstDetectionTime_jfieldId = JNIEnv.GetFieldID (class_ref, "firstDetectionTime", "Ljava/util/Date;");
					// The value's handle is turned into a local reference for the duration of
					// SetField. The finally block deletes it even if SetField throws, so repeated
					// sets do not pile up local references.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, firstDetectionTime_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			[global::Android.Runtime.Register ("lastDetectionTime")]
			public unsafe global::Java.Util.Date LastDetectionTime {
				get {
					if (lastDetectionTime_jfieldId == IntPtr.Zero)
						lastDetectionTime_jfieldId = JNIEnv.GetFieldID (class_ref, "lastDetectionTime", "Ljava/util/Date;");
					// Same pattern as FirstDetectionTime: the local reference from GetObjectField
					// is owned by the returned wrapper.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, lastDetectionTime_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (lastDetectionTime_jfieldId == IntPtr.Zero)
						lastDetectionTime_jfieldId = JNIEnv.GetFieldID (class_ref, "lastDetectionTime", "Ljava/util/Date;");
					// A local reference is created for the call and released in finally, as in the
					// other Date setters.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, lastDetectionTime_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			/// <summary>
			/// Another Java long field, read and written without conversion.
			/// </summary>
			[global::Android.Runtime.Register ("maxMillisBetweenDetections")]
			public long MaxMillisBetweenDetections {
				get {
					if (maxMillisBetweenDetections_jfieldId == IntPtr.Zero)
						maxMillisBetweenDetections_jfieldId = JNIEnv.GetFieldID (class_ref, "maxMillisBetweenDetections", "J");
					return JNIEnv.GetLongField (Handle, maxMillisBetweenDetections_jfieldId);
				}
				set {
					if (maxMillisBetweenDetections_jfieldId == IntPtr.Zero)
						maxMillisBetweenDetections_jfieldId = JNIEnv.GetFieldID (class_ref, "maxMillisBetweenDetections", "J");
					try {
						JNIEnv.SetField (Handle, maxMillisBetweenDetections_jfieldId, value);
					} finally {
					}
				}
			}
			[global::Android.Runtime.Register ("sampleStartTime")]
			public unsafe global::Java.Util.Date SampleStartTime {
				get {
					if (sampleStartTime_jfieldId == IntPtr.Zero)
						sampleStartTime_jfieldId = JNIEnv.GetFieldID (class_ref, "sampleStartTime", "Ljava/util/Date;");
					// The wrapper takes ownership of the local reference returned for the
					// sampleStartTime field.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, sampleStartTime_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (sampleStartTime_jfieldId == IntPtr.Zero)
						sampleStartTime_jfieldId = JNIEnv.GetFieldID (class_ref, "sampleStartTime", "Ljava/util/Date;");
					// A temporary local reference is made for SetField and deleted afterwards.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, sampleStartTime_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			[global::Android.Runtime.Register ("sampleStopTime")]
			public unsafe global::Java.Util.Date SampleStopTime {
				get {
					if (sampleStopTime_jfieldId == IntPtr.Zero)
						sampleStopTime_jfieldId = JNIEnv.GetFieldID (class_ref, "sampleStopTime", "Ljava/util/Date;");
					// Reads the sampleStopTime field, transferring the local reference to the
					// returned wrapper.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, sampleStopTime_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (sampleStopTime_jfieldId == IntPtr.Zero)
						sampleStopTime_jfieldId = JNIEnv.GetFieldID (class_ref, "sampleStopTime", "Ljava/util/Date;");
					// A temporary local reference is created for the write and released in
					// finally.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, sampleStopTime_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			/// <summary>
			/// Caches the Sample class handle. The new modifier hides the same-named member
			/// inherited from Java.Lang.Object, so Sample and Stats each keep their own class.
			/// </summary>
			internal static new IntPtr java_class_handle;

			internal static new IntPtr class_ref {
				get {
					// Passing java_class_handle by ref lets FindClass store the class it finds, so
					// the lookup by name is done once and reused.
					return JNIEnv.FindClass ("org/altbeacon/beacon/service/Stats$Sample", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the base object which Java class and .NET type
			/// this wrapper stands for. Constructors and the Stats members compare GetType()
			/// against the threshold type to choose the call path.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Sample); }
			}

			/// <summary>
			/// Used when wrapping a Java object that already exists. The transfer argument says
			/// whether this wrapper takes ownership of javaReference.
			/// </summary>
			protected Sample (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			static IntPtr id_ctor;

			/// <summary>
			/// Default constructor. The base call starts with no handle, and the body then creates
			/// the Java object.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Sample () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle may already be attached by the time this body runs, for example when
				// the runtime builds the wrapper for an object created from Java. In that case no
				// second Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// For a .NET subclass, the Java object must be an instance of the class mapped
					// to that subclass, so creation goes by GetType() and the "()V" signature
					// instead of by Sample's own constructor ID.
					if (GetType () != typeof (Sample)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						// Creation is split in two steps: the object is allocated and attached to
						// Handle before its Java constructor runs. Any callback into .NET during
						// construction can therefore find this wrapper.
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// The constructor ID is cached like the field IDs and is used only when the
					// exact type is Sample.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

		}

		/// <summary>
		/// Class handle cache for Stats, kept apart from Sample's by the new modifier.
		/// </summary>
		internal static new IntPtr java_class_handle;

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/Stats", ref java_class_handle);
			}
		}

		/// <summary>
		/// Stats members compare GetType() against ThresholdType to choose between a virtual and a
		/// nonvirtual JNI call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Stats); }
		}

		/// <summary>
		/// Wraps an existing Java Stats object. Instance goes through this path, with the runtime
		/// taking ownership of the returned local reference.
		/// </summary>
		protected Stats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The delegate is built once and reused. The connector name in the Register attribute on
		/// Enabled names its getter, GetIsEnabledHandler, which Java-side overrides are bound
		/// through.
		/// </summary>
		static Delegate cb_isEnabled;
#pragma warning disable 0169
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Called from Java. It finds the existing .NET wrapper for native__this without taking
		/// ownership, because the reference belongs to the Java caller, then reads Enabled, which
		/// may be a subclass override.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Stats __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Enabled;
		}
#pragma warning restore 0169

		static Delegate cb_setEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		/// <summary>
		/// Java-to-.NET entry for setEnabled. It forwards the flag to the possibly overridden
		/// Enabled setter.
		/// </summary>
		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Stats __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Enabled = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter each cache their own method ID, since they are separate Java methods
		/// with different signatures.
		/// </summary>
		static IntPtr id_isEnabled;
		static IntPtr id_setEnabled_Z;
		public virtual unsafe bool Enabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='isEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				if (id_isEnabled == IntPtr.Zero)
					id_isEnabled = JNIEnv.GetMethodID (class_ref, "isEnabled", "()Z");
				try {

					// If the object is exactly Stats, a normal virtual JNI call is made. For a
					// subclass, the Java method would route back through n_IsEnabled into the
					// override. Calling nonvirtually on ThresholdClass runs the Java
					// implementation itself, which is what base.Enabled needs, and avoids endless
					// recursion. On this branch the method ID is looked up again on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEnabled", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
			set {
				if (id_setEnabled_Z == IntPtr.Zero)
					id_setEnabled_Z = JNIEnv.GetMethodID (class_ref, "setEnabled", "(Z)V");
				try {
					// A one-element JValue array on the stack carries the boolean argument. It
					// lives only for this call, so nothing needs freeing.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					// Same dispatch rule as the getter: virtual for exact Stats, nonvirtual on
					// ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setEnabled_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabled", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static method ID for getInstance. Being static, it needs no instance handle.
		/// </summary>
		static IntPtr id_getInstance;
		public static unsafe global::AltBeaconOrg.BoundBeacon.Service.Stats Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='getInstance' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInstance", "()Lorg/altbeacon/beacon/service/Stats;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lorg/altbeacon/beacon/service/Stats;");
				try {
					// Every read calls the Java static getInstance. The local reference it returns
					// is handed to GetObject, which gives back a wrapper for that object.
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Stats> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSamples;
#pragma warning disable 0169
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
			return cb_getSamples;
		}

		/// <summary>
		/// Java-to-.NET entry for getSamples. The .NET list from Samples is converted into a Java
		/// list handle returned to the caller.
		/// </summary>
		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Stats __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::AltBeaconOrg.BoundBeacon.Service.Stats.Sample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		static IntPtr id_getSamples;
		public virtual unsafe global::System.Collections.Generic.IList<global::AltBeaconOrg.BoundBeacon.Service.Stats.Sample> Samples {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='getSamples' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSamples", "()Ljava/util/ArrayList;", "GetGetSamplesHandler")]
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/ArrayList;");
				try {

					// The returned Java ArrayList is wrapped as an IList of Sample, taking
					// ownership of the local reference. Elements are Java objects, so their fields
					// are read through the Sample properties.
					if (GetType () == ThresholdType)
						return JavaList<global::AltBeaconOrg.BoundBeacon.Service.Stats.Sample>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::AltBeaconOrg.BoundBeacon.Service.Stats.Sample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_clearSample;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter for clearSample. It builds the delegate on first use and caches it.
		/// </summary>
		static Delegate GetClearSampleHandler ()
		{
			if (cb_clearSample == null)
				cb_clearSample = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearSample);
			return cb_clearSample;
		}

		/// <summary>
		/// Forwards a Java call to ClearSample, so a .NET override receives it.
		/// </summary>
		static void n_ClearSample (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Stats __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearSample ();
		}
#pragma warning restore 0169

		static IntPtr id_clearSample;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='clearSample' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clearSample", "()V", "GetClearSampleHandler")]
		public virtual unsafe void ClearSample ()
		{
			if (id_clearSample == IntPtr.Zero)
				id_clearSample = JNIEnv.GetMethodID (class_ref, "clearSample", "()V");
			try {

				// Exact Stats calls clearSample virtually. Subclasses call the Java version
				// nonvirtually so the override is not re-entered.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clearSample);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearSample", "()V"));
			} finally {
			}
		}

		static Delegate cb_clearSamples;
#pragma warning disable 0169
		static Delegate GetClearSamplesHandler ()
		{
			if (cb_clearSamples == null)
				cb_clearSamples = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearSamples);
			return cb_clearSamples;
		}

		/// <summary>
		/// Java-to-.NET entry for clearSamples, kept apart from clearSample: the two are distinct
		/// Java methods.
		/// </summary>
		static void n_ClearSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Stats __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearSamples ();
		}
#pragma warning restore 0169

		static IntPtr id_clearSamples;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='clearSamples' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clearSamples", "()V", "GetClearSamplesHandler")]
		public virtual unsafe void ClearSamples ()
		{
			if (id_clearSamples == IntPtr.Zero)
				id_clearSamples = JNIEnv.GetMethodID (class_ref, "clearSamples", "()V");
			try {

				// Same two-way dispatch as ClearSample, but for clearSamples.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clearSamples);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearSamples", "()V"));
			} finally {
			}
		}

		static Delegate cb_log_Lorg_altbeacon_beacon_Beacon_;
#pragma warning disable 0169
		static Delegate GetLog_Lorg_altbeacon_beacon_Beacon_Handler ()
		{
			if (cb_log_Lorg_altbeacon_beacon_Beacon_ == null)
				cb_log_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Log_Lorg_altbeacon_beacon_Beacon_);
			return cb_log_Lorg_altbeacon_beacon_Beacon_;
		}

		/// <summary>
		/// Both references come from the Java caller, so neither the Stats nor the Beacon wrapper
		/// takes ownership. The beacon is wrapped before the call to the possibly overridden Log.
		/// </summary>
		static void n_Log_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Stats __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AltBeaconOrg.BoundBeacon.Beacon beacon = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer);
			__this.Log (beacon);
		}
#pragma warning restore 0169

		static IntPtr id_log_Lorg_altbeacon_beacon_Beacon_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='log' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
		[global::Android.Runtime.Register ("log", "(Lorg/altbeacon/beacon/Beacon;)V", "GetLog_Lorg_altbeacon_beacon_Beacon_Handler")]
		public virtual unsafe void Log (global::AltBeaconOrg.BoundBeacon.Beacon beacon)
		{
			if (id_log_Lorg_altbeacon_beacon_Beacon_ == IntPtr.Zero)
				id_log_Lorg_altbeacon_beacon_Beacon_ = JNIEnv.GetMethodID (class_ref, "log", "(Lorg/altbeacon/beacon/Beacon;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue built from the Beacon wrapper carries its JNI handle as the single object
				// argument of the "(Lorg/altbeacon/beacon/Beacon;)V" signature.
				__args [0] = new JValue (beacon);

				// For a subclass, the nonvirtual call ensures the Java log implementation runs
				// instead of recursing into the override through n_Log.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_log_Lorg_altbeacon_beacon_Beacon_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "log", "(Lorg/altbeacon/beacon/Beacon;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_newSampleInterval;
#pragma warning disable 0169
		static Delegate GetNewSampleIntervalHandler ()
		{
			if (cb_newSampleInterval == null)
				cb_newSampleInterval = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NewSampleInterval);
			return cb_newSampleInterval;
		}

		/// <summary>
		/// Java-to-.NET entry for newSampleInterval, forwarding to the .NET method.
		/// </summary>
		static void n_NewSampleInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Stats __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NewSampleInterval ();
		}
#pragma warning restore 0169

		static IntPtr id_newSampleInterval;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='newSampleInterval' and count(parameter)=0]"
		[global::Android.Runtime.Register ("newSampleInterval", "()V", "GetNewSampleIntervalHandler")]
		public virtual unsafe void NewSampleInterval ()
		{
			if (id_newSampleInterval == IntPtr.Zero)
				id_newSampleInterval = JNIEnv.GetMethodID (class_ref, "newSampleInterval", "()V");
			try {

				// Dispatches to Java, virtually for exact Stats and nonvirtually for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_newSampleInterval);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "newSampleInterval", "()V"));
			} finally {
			}
		}

		static Delegate cb_setHistoricalLoggingEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetHistoricalLoggingEnabled_ZHandler ()
		{
			if (cb_setHistoricalLoggingEnabled_Z == null)
				cb_setHistoricalLoggingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHistoricalLoggingEnabled_Z);
			return cb_setHistoricalLoggingEnabled_Z;
		}

		/// <summary>
		/// Java-to-.NET entry that passes the boolean from Java into SetHistoricalLoggingEnabled.
		/// </summary>
		static void n_SetHistoricalLoggingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Stats __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHistoricalLoggingEnabled (enabled);
		}
#pragma warning restore 0169

		static IntPtr id_setHistoricalLoggingEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='setHistoricalLoggingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setHistoricalLoggingEnabled", "(Z)V", "GetSetHistoricalLoggingEnabled_ZHandler")]
		public virtual unsafe void SetHistoricalLoggingEnabled (bool enabled)
		{
			if (id_setHistoricalLoggingEnabled_Z == IntPtr.Zero)
				id_setHistoricalLoggingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setHistoricalLoggingEnabled", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The flag is packed into a single stack-allocated JValue matching the "(Z)V"
				// signature.
				__args [0] = new JValue (enabled);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setHistoricalLoggingEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHistoricalLoggingEnabled", "(Z)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setLoggingEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetLoggingEnabled_ZHandler ()
		{
			if (cb_setLoggingEnabled_Z == null)
				cb_setLoggingEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLoggingEnabled_Z);
			return cb_setLoggingEnabled_Z;
		}

		/// <summary>
		/// Java-to-.NET entry for setLoggingEnabled. The override, if any, receives the flag.
		/// </summary>
		static void n_SetLoggingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Stats __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLoggingEnabled (enabled);
		}
#pragma warning restore 0169

		static IntPtr id_setLoggingEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='setLoggingEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setLoggingEnabled", "(Z)V", "GetSetLoggingEnabled_ZHandler")]
		public virtual unsafe void SetLoggingEnabled (bool enabled)
		{
			if (id_setLoggingEnabled_Z == IntPtr.Zero)
				id_setLoggingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setLoggingEnabled", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// A single JValue holds the boolean for the JNI call. Its lifetime ends when the
				// method returns.
				__args [0] = new JValue (enabled);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setLoggingEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLoggingEnabled", "(Z)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setSampleIntervalMillis_J;
#pragma warning disable 0169
		static Delegate GetSetSampleIntervalMillis_JHandler ()
		{
			if (cb_setSampleIntervalMillis_J == null)
				cb_setSampleIntervalMillis_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSampleIntervalMillis_J);
			return cb_setSampleIntervalMillis_J;
		}

		/// <summary>
		/// Java-to-.NET entry for setSampleIntervalMillis. The long arrives unchanged from Java's
		/// "J" type.
		/// </summary>
		static void n_SetSampleIntervalMillis_J (IntPtr jnienv, IntPtr native__this, long interval)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Stats __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Stats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSampleIntervalMillis (interval);
		}
#pragma warning restore 0169

		static IntPtr id_setSampleIntervalMillis_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Stats']/method[@name='setSampleIntervalMillis' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("setSampleIntervalMillis", "(J)V", "GetSetSampleIntervalMillis_JHandler")]
		public virtual unsafe void SetSampleIntervalMillis (long interval)
		{
			if (id_setSampleIntervalMillis_J == IntPtr.Zero)
				id_setSampleIntervalMillis_J = JNIEnv.GetMethodID (class_ref, "setSampleIntervalMillis", "(J)V");
			try {
				// The interval is passed as a 64-bit long JValue, so values above int range keep
				// their full width.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (interval);

				// Exact Stats uses a virtual call. Subclasses call the Java method nonvirtually on
				// ThresholdClass, looking its ID up on each call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSampleIntervalMillis_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleIntervalMillis", "(J)V"), __args);
			} finally {
			}
		}

	}
}
