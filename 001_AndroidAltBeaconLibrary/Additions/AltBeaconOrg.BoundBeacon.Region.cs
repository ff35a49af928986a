// The binding's classes that 001 and 003 name and no generated file held, in the generator's form, with the
// members the code calls.
using System;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Region']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/Region", DoNotGenerateAcw=true)]
	public partial class Region : global::Java.Lang.Object, global::Android.OS.IParcelable, global::Java.IO.ISerializable {

		/// <summary>
		/// Holds the JNI reference to the Java Region class, filled by the first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The constructor and every getter below resolve their method IDs through this property.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The ref parameter lets FindClass store the looked-up class, so later reads skip
				// the search.
				return JNIEnv.FindClass ("org/altbeacon/beacon/Region", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Region); }
		}

		/// <summary>
		/// Wraps a Java Region that already exists, such as a reference returned from a Java call.
		/// Transfer decides who owns the JNI reference.
		/// </summary>
		protected Region (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID, used only on the path that builds an exact Region rather than a
		/// subclass.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Lorg_altbeacon_beacon_Identifier_Lorg_altbeacon_beacon_Identifier_Lorg_altbeacon_beacon_Identifier_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Region']/constructor[@name='Region' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.altbeacon.beacon.Identifier'] and parameter[3][@type='org.altbeacon.beacon.Identifier'] and parameter[4][@type='org.altbeacon.beacon.Identifier']]"
		[Register (".ctor", "(Ljava/lang/String;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;)V", "")]
		public unsafe Region (string uniqueId, global::AltBeaconOrg.BoundBeacon.Identifier id1, global::AltBeaconOrg.BoundBeacon.Identifier id2, global::AltBeaconOrg.BoundBeacon.Identifier id3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts the wrapper with no handle. If a handle is already set, a Java
			// object is already attached, and creating another would leave this wrapper with two
			// Java objects.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Turns the managed string into a JNI local reference. It must be freed, and the
			// finally block does that on both the normal and the exception path.
			IntPtr native_uniqueId = JNIEnv.NewString (uniqueId);
			try {
				// Four slots in the order of the Java signature: the unique id string, then the
				// three Identifier references.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_uniqueId);
				// Identifier wrappers are passed as their Java object references.
				__args [1] = new JValue (id1);
				__args [2] = new JValue (id2);
				__args [3] = new JValue (id3);
				// A managed subclass is created from its own type and the signature string rather
				// than from class_ref, so that Java instantiates the subclass's Java class and not
				// a plain Region.
				if (((object) this).GetType () != typeof (Region)) {
					// Creation is split into two steps. StartCreateInstance allocates the Java
					// object and SetHandle binds it to this wrapper with TransferLocalRef, so the
					// wrapper owns the reference before FinishCreateInstance runs the Java
					// constructor.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "(Ljava/lang/String;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Ljava/lang/String;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;)V", __args);
					// Returns early so the exact-type path below does not create a second Java
					// object.
					return;
				}

				// Resolved against class_ref under the name <init>, the JNI name for constructors.
				if (id_ctor_Ljava_lang_String_Lorg_altbeacon_beacon_Identifier_Lorg_altbeacon_beacon_Identifier_Lorg_altbeacon_beacon_Identifier_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Lorg_altbeacon_beacon_Identifier_Lorg_altbeacon_beacon_Identifier_Lorg_altbeacon_beacon_Identifier_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;Lorg/altbeacon/beacon/Identifier;)V");
				// Uses the same two-step creation as the subclass path, but with the cached
				// constructor ID on the Region class.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Lorg_altbeacon_beacon_Identifier_Lorg_altbeacon_beacon_Identifier_Lorg_altbeacon_beacon_Identifier_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Ljava_lang_String_Lorg_altbeacon_beacon_Identifier_Lorg_altbeacon_beacon_Identifier_Lorg_altbeacon_beacon_Identifier_, __args);
			} finally {
				// Runs after either creation path or after a failure, freeing the local string
				// reference. If the Java constructor stored the string, Java still holds it
				// through its own reference.
				JNIEnv.DeleteLocalRef (native_uniqueId);
			}
		}

		/// <summary>
		/// Method ID for getId1, shared by every Region instance.
		/// </summary>
		static IntPtr id_getId1;
		public unsafe global::AltBeaconOrg.BoundBeacon.Identifier Id1 {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Region']/method[@name='getId1' and count(parameter)=0]"
			[Register ("getId1", "()Lorg/altbeacon/beacon/Identifier;", "")]
			get {
				if (id_getId1 == IntPtr.Zero)
					id_getId1 = JNIEnv.GetMethodID (class_ref, "getId1", "()Lorg/altbeacon/beacon/Identifier;");
				// Wraps the returned identifier. TransferLocalRef gives the local reference to
				// GetObject, so the caller must not free it.
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Identifier> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getId1), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getId2.
		/// </summary>
		static IntPtr id_getId2;
		public unsafe global::AltBeaconOrg.BoundBeacon.Identifier Id2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Region']/method[@name='getId2' and count(parameter)=0]"
			[Register ("getId2", "()Lorg/altbeacon/beacon/Identifier;", "")]
			get {
				if (id_getId2 == IntPtr.Zero)
					id_getId2 = JNIEnv.GetMethodID (class_ref, "getId2", "()Lorg/altbeacon/beacon/Identifier;");
				// Same wrapping as Id1, but for the second identifier.
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Identifier> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getId2), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getId3.
		/// </summary>
		static IntPtr id_getId3;
		public unsafe global::AltBeaconOrg.BoundBeacon.Identifier Id3 {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Region']/method[@name='getId3' and count(parameter)=0]"
			[Register ("getId3", "()Lorg/altbeacon/beacon/Identifier;", "")]
			get {
				if (id_getId3 == IntPtr.Zero)
					id_getId3 = JNIEnv.GetMethodID (class_ref, "getId3", "()Lorg/altbeacon/beacon/Identifier;");
				// Same wrapping as Id1, but for the third identifier.
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Identifier> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getId3), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for describeContents, part of the IParcelable contract this class declares.
		/// </summary>
		static IntPtr id_describeContents;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Region']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			// Returns the Java int unchanged.
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_describeContents);
		}

		/// <summary>
		/// Method ID for writeToParcel.
		/// </summary>
		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Region']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel @out, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			JValue* __args = stackalloc JValue [2];
			// @out escapes the C# keyword. The Parcel goes to Java as its object reference.
			__args [0] = new JValue (@out);
			__args [1] = new JValue ((int) flags);
			// The Java method writes this region into the given Parcel and returns nothing.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconParser']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconParser", DoNotGenerateAcw=true)]
	public partial class BeaconParser : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI reference to the Java BeaconParser class, filled on first read of
		/// class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Stores the lookup in java_class_handle so it happens once.
				return JNIEnv.FindClass ("org/altbeacon/beacon/BeaconParser", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BeaconParser); }
		}

		/// <summary>
		/// Wraps a Java BeaconParser that already exists. GetObject needs it when BeaconManagerʼs
		/// parser list or SetBeaconLayout returns a parser.
		/// </summary>
		protected BeaconParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID for the no-argument constructor.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconParser']/constructor[@name='BeaconParser' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BeaconParser ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached to this wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The subclass path takes no arguments, so only the signature ()V is passed.
			if (((object) this).GetType () != typeof (BeaconParser)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object that SetHandle just bound.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				return;
			}

			// Resolves <init> with ()V on first use.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Allocates a plain BeaconParser and binds it to this wrapper before its constructor
			// runs.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// Completes construction with the cached constructor ID.
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Method ID for setBeaconLayout.
		/// </summary>
		static IntPtr id_setBeaconLayout_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconParser']/method[@name='setBeaconLayout' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setBeaconLayout", "(Ljava/lang/String;)Lorg/altbeacon/beacon/BeaconParser;", "")]
		public unsafe global::AltBeaconOrg.BoundBeacon.BeaconParser SetBeaconLayout (string beaconLayout)
		{
			if (id_setBeaconLayout_Ljava_lang_String_ == IntPtr.Zero)
				id_setBeaconLayout_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBeaconLayout", "(Ljava/lang/String;)Lorg/altbeacon/beacon/BeaconParser;");
			// The layout string becomes a JNI local reference, freed in the finally block.
			IntPtr native_beaconLayout = JNIEnv.NewString (beaconLayout);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_beaconLayout);
				// The returned reference is wrapped with GetObject. If it is the same Java object
				// as this parser, GetObject returns the wrapper already registered for it rather
				// than a new one.
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.BeaconParser> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setBeaconLayout_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the layout string whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_beaconLayout);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/BeaconTransmitter", DoNotGenerateAcw=true)]
	public partial class BeaconTransmitter : global::Java.Lang.Object {

		/// <summary>
		/// Holds the JNI reference to the Java BeaconTransmitter class, filled on first read of
		/// class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The ref parameter keeps the looked-up class for later reads.
				return JNIEnv.FindClass ("org/altbeacon/beacon/BeaconTransmitter", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BeaconTransmitter); }
		}

		/// <summary>
		/// Wraps a Java BeaconTransmitter that already exists.
		/// </summary>
		protected BeaconTransmitter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID for the Context and BeaconParser constructor.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Lorg_altbeacon_beacon_BeaconParser_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/constructor[@name='BeaconTransmitter' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.altbeacon.beacon.BeaconParser']]"
		[Register (".ctor", "(Landroid/content/Context;Lorg/altbeacon/beacon/BeaconParser;)V", "")]
		public unsafe BeaconTransmitter (global::Android.Content.Context context, global::AltBeaconOrg.BoundBeacon.BeaconParser parser)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already attached.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Two slots, Context then BeaconParser, matching the signature. No string is
			// converted, so this constructor has no finally block.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (parser);
			// A managed subclass is created from its own type so Java instantiates the matching
			// class.
			if (((object) this).GetType () != typeof (BeaconTransmitter)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "(Landroid/content/Context;Lorg/altbeacon/beacon/BeaconParser;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same two arguments.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Landroid/content/Context;Lorg/altbeacon/beacon/BeaconParser;)V", __args);
				return;
			}

			// Resolves <init> with the two-argument signature on first use.
			if (id_ctor_Landroid_content_Context_Lorg_altbeacon_beacon_BeaconParser_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lorg_altbeacon_beacon_BeaconParser_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lorg/altbeacon/beacon/BeaconParser;)V");
			// Allocates the Java object and binds it to this wrapper before construction.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lorg_altbeacon_beacon_BeaconParser_, __args),
					JniHandleOwnership.TransferLocalRef);
			// Runs the constructor through the cached ID.
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Landroid_content_Context_Lorg_altbeacon_beacon_BeaconParser_, __args);
		}

		/// <summary>
		/// Method ID for startAdvertising.
		/// </summary>
		static IntPtr id_startAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='startAdvertising' and count(parameter)=2 and parameter[1][@type='org.altbeacon.beacon.Beacon'] and parameter[2][@type='android.bluetooth.le.AdvertiseCallback']]"
		[Register ("startAdvertising", "(Lorg/altbeacon/beacon/Beacon;Landroid/bluetooth/le/AdvertiseCallback;)V", "")]
		public unsafe void StartAdvertising (global::AltBeaconOrg.BoundBeacon.Beacon beacon, global::Android.Bluetooth.LE.AdvertiseCallback callback)
		{
			if (id_startAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_ == IntPtr.Zero)
				id_startAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_ = JNIEnv.GetMethodID (class_ref, "startAdvertising", "(Lorg/altbeacon/beacon/Beacon;Landroid/bluetooth/le/AdvertiseCallback;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (beacon);
			// The beacon and the Android AdvertiseCallback both go to Java as object references,
			// in signature order.
			__args [1] = new JValue (callback);
			// The call returns nothing, so any result of advertising reaches the caller only
			// through the callback object passed here.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_startAdvertising_Lorg_altbeacon_beacon_Beacon_Landroid_bluetooth_le_AdvertiseCallback_, __args);
		}

		static IntPtr id_stopAdvertising;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='BeaconTransmitter']/method[@name='stopAdvertising' and count(parameter)=0]"
		[Register ("stopAdvertising", "()V", "")]
		public unsafe void StopAdvertising ()
		{
			if (id_stopAdvertising == IntPtr.Zero)
				id_stopAdvertising = JNIEnv.GetMethodID (class_ref, "stopAdvertising", "()V");
			// Takes no arguments, so no JValue array is allocated.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_stopAdvertising);
		}
	}
}

namespace AltBeaconOrg.BoundBeacon.Service {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='RegionMonitoringState']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/RegionMonitoringState", DoNotGenerateAcw=true)]
	public partial class RegionMonitoringState : global::Java.Lang.Object, global::Java.IO.ISerializable {

		/// <summary>
		/// Only the wrapping constructor exists here. Managed code can receive and pass
		/// RegionMonitoringState objects, but no members are bound to call on them.
		/// </summary>
		protected RegionMonitoringState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace AltBeaconOrg.Bluetooth {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.bluetooth']/class[@name='BluetoothCrashResolver']"
	[global::Android.Runtime.Register ("org/altbeacon/bluetooth/BluetoothCrashResolver", DoNotGenerateAcw=true)]
	public partial class BluetoothCrashResolver : global::Java.Lang.Object {

		/// <summary>
		/// Same situation as RegionMonitoringState: this constructor only wraps a
		/// BluetoothCrashResolver that Java created.
		/// </summary>
		protected BluetoothCrashResolver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
