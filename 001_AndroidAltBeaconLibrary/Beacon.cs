/*
 * Lets C# code use a Java beacon class and its nested Builder through JNI, each instance wrapping
 * a Java object identified by Handle. Every member lazily looks up a JNI field or method ID,
 * caches it in a static IntPtr, and then reads or writes a Java field or calls a Java method on
 * Handle. Instance calls dispatch virtually when the object is exactly the bound type and
 * nonvirtually otherwise. The n_ callbacks, with their handler factories, let Java calls reach
 * overrides in managed subclasses. Local references this code creates for arguments are deleted in
 * finally blocks, and references Java returns are handed to wrappers with TransferLocalRef.
 * Builder setters return a Builder, so calls can be chained before Build produces a Beacon.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using Android.Runtime;
using Android.OS;
using Android.Views;
using Android.Content;
using Java.Lang;
using Java.Lang.Reflect;
using Java.Util;
using AltBeaconOrg.BoundBeacon.Client;
using AltBeaconOrg.BoundBeacon.Distance;

namespace AltBeaconOrg.BoundBeacon {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/Beacon", DoNotGenerateAcw=true)]
	public class Beacon : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Cached JNI ID of the Java static field beaconDataFactory. IntPtr.Zero means it has not
		/// been looked up yet. Whichever accessor runs first resolves it against class_ref, and
		/// both accessors then share that one lookup.
		/// </summary>
		static IntPtr beaconDataFactory_jfieldId;

		/// <java-name>beaconDataFactory</java-name>
		[global::Android.Runtime.Register ("beaconDataFactory")]
		protected static global::AltBeaconOrg.BoundBeacon.Client.IBeaconDataFactory BeaconDataFactory
		{
			get
			{
				// The lookup uses both the Java field name and its exact type signature. If the
				// class has no field matching both, the lookup fails instead of resolving to some
				// other field.
				if (beaconDataFactory_jfieldId == System.IntPtr.Zero)
					beaconDataFactory_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "beaconDataFactory", "Lorg/altbeacon/beacon/client/BeaconDataFactory;");
				// GetStaticObjectField returns a new local reference. TransferLocalRef gives
				// GetObject ownership of it, so this getter does not delete the reference itself.
				// A null Java field yields a zero handle, and GetObject turns that into null.
				IntPtr __retval = JNIEnv.GetStaticObjectField (class_ref, beaconDataFactory_jfieldId);
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Client.IBeaconDataFactory> (__retval, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (beaconDataFactory_jfieldId == System.IntPtr.Zero)
					beaconDataFactory_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "beaconDataFactory", "Lorg/altbeacon/beacon/client/BeaconDataFactory;");
				// ToLocalJniHandle makes a fresh local reference for the managed wrapper. The Java
				// field keeps its own reference after SetStaticField, so the local one is no
				// longer needed.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetStaticField (class_ref, beaconDataFactory_jfieldId, local_value);
				} finally {
					// Deleting in finally frees the local reference even when SetStaticField
					// throws. Otherwise repeated sets on a long-lived thread would fill that
					// thread's local reference table.
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID of the static CREATOR field. It is read-only from C# because the getter is the
		/// only accessor. Android uses the returned creator to rebuild Beacon objects from a
		/// Parcel, which pairs with the Parcel constructor and WriteToParcel below.
		/// </summary>
		static IntPtr CREATOR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/field[@name='CREATOR']"
		/// <java-name>CREATOR</java-name>
		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator
		{
			get
			{
				// The type signature names the nested Java interface Parcelable$Creator. The '$'
				// form is how JNI spells nested Java types.
				if (CREATOR_jfieldId == System.IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				// The static value is read from the class reference, not from Handle, so it can be
				// read before any Beacon instance exists.
				IntPtr __retval = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__retval, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The protected M-prefixed properties read and write Java instance fields directly on
		/// Handle. They bypass any Java getter or setter logic, so a subclass that writes them
		/// changes the raw state without whatever checks those methods apply.
		/// </summary>
		static IntPtr mBeaconTypeCode_jfieldId;

		/// <java-name>mBeaconTypeCode</java-name>
		[global::Android.Runtime.Register ("mBeaconTypeCode")]
		protected int MBeaconTypeCode
		{
			get
			{
				if (mBeaconTypeCode_jfieldId == System.IntPtr.Zero)
					mBeaconTypeCode_jfieldId = JNIEnv.GetFieldID (class_ref, "mBeaconTypeCode", "I");
				// "I" is the JNI signature for a Java int. A primitive read creates no reference,
				// so nothing needs releasing afterwards.
				return JNIEnv.GetIntField (Handle, mBeaconTypeCode_jfieldId);
			}
			set
			{
				if (mBeaconTypeCode_jfieldId == System.IntPtr.Zero)
					mBeaconTypeCode_jfieldId = JNIEnv.GetFieldID (class_ref, "mBeaconTypeCode", "I");
				try {
					// SetField with an int writes the value straight into the Java field; no local
					// reference is involved.
					JNIEnv.SetField (Handle, mBeaconTypeCode_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for the Java String field holding the Bluetooth address. The public
		/// BluetoothAddress property reaches the same data through the Java getter instead.
		/// </summary>
		static IntPtr mBluetoothAddress_jfieldId;

		/// <java-name>mBluetoothAddress</java-name>
		[global::Android.Runtime.Register ("mBluetoothAddress")]
		protected unsafe string MBluetoothAddress
		{
			get
			{
				if (mBluetoothAddress_jfieldId == System.IntPtr.Zero)
					mBluetoothAddress_jfieldId = JNIEnv.GetFieldID (class_ref, "mBluetoothAddress", "Ljava/lang/String;");
				IntPtr __retval = JNIEnv.GetObjectField (Handle, mBluetoothAddress_jfieldId);
				// GetString copies the Java string into a managed string. With TransferLocalRef it
				// also releases the local reference returned by GetObjectField. A null Java field
				// gives a null managed string.
				return JNIEnv.GetString (__retval, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (mBluetoothAddress_jfieldId == System.IntPtr.Zero)
					mBluetoothAddress_jfieldId = JNIEnv.GetFieldID (class_ref, "mBluetoothAddress", "Ljava/lang/String;");
				// NewString creates a new Java string as a local reference. The string must exist
				// on the Java side before SetField can store it.
				IntPtr local_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mBluetoothAddress_jfieldId, local_value);
				} finally {
					// The Java field now refers to the string itself, so the temporary local
					// reference is deleted to keep the local reference table from growing.
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		static IntPtr mBluetoothName_jfieldId;

		/// <java-name>mBluetoothName</java-name>
		[global::Android.Runtime.Register ("mBluetoothName")]
		protected unsafe string MBluetoothName
		{
			get
			{
				if (mBluetoothName_jfieldId == System.IntPtr.Zero)
					mBluetoothName_jfieldId = JNIEnv.GetFieldID (class_ref, "mBluetoothName", "Ljava/lang/String;");
				IntPtr __retval = JNIEnv.GetObjectField (Handle, mBluetoothName_jfieldId);
				return JNIEnv.GetString (__retval, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (mBluetoothName_jfieldId == System.IntPtr.Zero)
					mBluetoothName_jfieldId = JNIEnv.GetFieldID (class_ref, "mBluetoothName", "Ljava/lang/String;");
				IntPtr local_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mBluetoothName_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for the java.util.List field mDataFields. The public DataFields getter returns
		/// the same kind of list, but as IList&lt;Long&gt; and through a Java method call.
		/// </summary>
		static IntPtr mDataFields_jfieldId;

		/// <java-name>mDataFields</java-name>
		[global::Android.Runtime.Register ("mDataFields")]
		protected unsafe global::System.Collections.IList MDataFields
		{
			get
			{
				if (mDataFields_jfieldId == System.IntPtr.Zero)
					mDataFields_jfieldId = JNIEnv.GetFieldID (class_ref, "mDataFields", "Ljava/util/List;");
				IntPtr __retval = JNIEnv.GetObjectField (Handle, mDataFields_jfieldId);
				// The non-generic JavaList.FromJniHandle returns a plain IList. Its elements come
				// back as untyped objects, unlike the IList<Java.Lang.Long> returned by the public
				// DataFields property.
				return global::Android.Runtime.JavaList.FromJniHandle (__retval, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (mDataFields_jfieldId == System.IntPtr.Zero)
					mDataFields_jfieldId = JNIEnv.GetFieldID (class_ref, "mDataFields", "Ljava/util/List;");
				// JavaList.ToLocalJniHandle turns the managed list into a Java list handle so
				// SetField can store it. The finally block then drops this method's local
				// reference.
				IntPtr local_value = JavaList.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mDataFields_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for mDistance, declared as a boxed java.lang.Double, so the field can hold
		/// null. The public Distance property instead returns a primitive double from getDistance.
		/// </summary>
		static IntPtr mDistance_jfieldId;

		/// <java-name>mDistance</java-name>
		[global::Android.Runtime.Register ("mDistance")]
		protected unsafe global::Java.Lang.Double MDistance
		{
			get
			{
				if (mDistance_jfieldId == System.IntPtr.Zero)
					mDistance_jfieldId = JNIEnv.GetFieldID (class_ref, "mDistance", "Ljava/lang/Double;");
				IntPtr __retval = JNIEnv.GetObjectField (Handle, mDistance_jfieldId);
				// A null field comes back as a zero handle, which GetObject maps to null. Callers
				// of MDistance must therefore handle null, unlike callers of Distance.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__retval, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (mDistance_jfieldId == System.IntPtr.Zero)
					mDistance_jfieldId = JNIEnv.GetFieldID (class_ref, "mDistance", "Ljava/lang/Double;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mDistance_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for the static distance-calculator field. The public static DistanceCalculator
		/// property reaches the same setting through Java's static getter and setter methods
		/// instead of the raw field.
		/// </summary>
		static IntPtr sDistanceCalculator_jfieldId;

		/// <java-name>sDistanceCalculator</java-name>
		[global::Android.Runtime.Register ("sDistanceCalculator")]
		protected static global::AltBeaconOrg.BoundBeacon.Distance.IDistanceCalculator SDistanceCalculator
		{
			get
			{
				if (sDistanceCalculator_jfieldId == System.IntPtr.Zero)
					sDistanceCalculator_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "sDistanceCalculator", "Lorg/altbeacon/beacon/distance/DistanceCalculator;");
				IntPtr __retval = JNIEnv.GetStaticObjectField (class_ref, sDistanceCalculator_jfieldId);
				// The calculator is wrapped as IDistanceCalculator. GetObject picks or creates a
				// managed peer for the Java object behind the returned handle.
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Distance.IDistanceCalculator> (__retval, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (sDistanceCalculator_jfieldId == System.IntPtr.Zero)
					sDistanceCalculator_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "sDistanceCalculator", "Lorg/altbeacon/beacon/distance/DistanceCalculator;");
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// SetStaticField targets class_ref rather than Handle, so the assignment
					// affects every Beacon, not one instance.
					JNIEnv.SetStaticField (class_ref, sDistanceCalculator_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for the mExtraDataFields list field. It follows the same read and write
		/// pattern as mDataFields, including deleting the local list reference after a set.
		/// </summary>
		static IntPtr mExtraDataFields_jfieldId;

		/// <java-name>mExtraDataFields</java-name>
		[global::Android.Runtime.Register ("mExtraDataFields")]
		protected unsafe global::System.Collections.IList MExtraDataFields
		{
			get
			{
				if (mExtraDataFields_jfieldId == System.IntPtr.Zero)
					mExtraDataFields_jfieldId = JNIEnv.GetFieldID (class_ref, "mExtraDataFields", "Ljava/util/List;");
				IntPtr __retval = JNIEnv.GetObjectField (Handle, mExtraDataFields_jfieldId);
				return global::Android.Runtime.JavaList.FromJniHandle (__retval, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (mExtraDataFields_jfieldId == System.IntPtr.Zero)
					mExtraDataFields_jfieldId = JNIEnv.GetFieldID (class_ref, "mExtraDataFields", "Ljava/util/List;");
				IntPtr local_value = JavaList.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mExtraDataFields_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for mIdentifiers. This is the raw list field; the public Identifiers and
		/// GetIdentifier members read it through Java methods.
		/// </summary>
		static IntPtr mIdentifiers_jfieldId;

		/// <java-name>mIdentifiers</java-name>
		[global::Android.Runtime.Register ("mIdentifiers")]
		protected unsafe global::System.Collections.IList MIdentifiers
		{
			get
			{
				if (mIdentifiers_jfieldId == System.IntPtr.Zero)
					mIdentifiers_jfieldId = JNIEnv.GetFieldID (class_ref, "mIdentifiers", "Ljava/util/List;");
				IntPtr __retval = JNIEnv.GetObjectField (Handle, mIdentifiers_jfieldId);
				return global::Android.Runtime.JavaList.FromJniHandle (__retval, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (mIdentifiers_jfieldId == System.IntPtr.Zero)
					mIdentifiers_jfieldId = JNIEnv.GetFieldID (class_ref, "mIdentifiers", "Ljava/util/List;");
				IntPtr local_value = JavaList.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mIdentifiers_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for the int field mManufacturer. Its accessors move a primitive, so they
		/// create no references and delete none.
		/// </summary>
		static IntPtr mManufacturer_jfieldId;

		/// <java-name>mManufacturer</java-name>
		[global::Android.Runtime.Register ("mManufacturer")]
		protected int MManufacturer
		{
			get
			{
				if (mManufacturer_jfieldId == System.IntPtr.Zero)
					mManufacturer_jfieldId = JNIEnv.GetFieldID (class_ref, "mManufacturer", "I");
				return JNIEnv.GetIntField (Handle, mManufacturer_jfieldId);
			}
			set
			{
				if (mManufacturer_jfieldId == System.IntPtr.Zero)
					mManufacturer_jfieldId = JNIEnv.GetFieldID (class_ref, "mManufacturer", "I");
				try {
					JNIEnv.SetField (Handle, mManufacturer_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for the boolean field mMultiFrameBeacon, whose JNI signature is "Z".
		/// </summary>
		static IntPtr mMultiFrameBeacon_jfieldId;

		/// <java-name>mMultiFrameBeacon</java-name>
		[global::Android.Runtime.Register ("mMultiFrameBeacon")]
		protected bool MMultiFrameBeacon
		{
			get
			{
				if (mMultiFrameBeacon_jfieldId == System.IntPtr.Zero)
					mMultiFrameBeacon_jfieldId = JNIEnv.GetFieldID (class_ref, "mMultiFrameBeacon", "Z");
				// GetBooleanField converts the Java boolean into a C# bool.
				return JNIEnv.GetBooleanField (Handle, mMultiFrameBeacon_jfieldId);
			}
			set
			{
				if (mMultiFrameBeacon_jfieldId == System.IntPtr.Zero)
					mMultiFrameBeacon_jfieldId = JNIEnv.GetFieldID (class_ref, "mMultiFrameBeacon", "Z");
				try {
					JNIEnv.SetField (Handle, mMultiFrameBeacon_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for the String field mParserIdentifier. Its setter creates and deletes a Java
		/// string just as the Bluetooth name and address setters do.
		/// </summary>
		static IntPtr mParserIdentifier_jfieldId;

		/// <java-name>mParserIdentifier</java-name>
		[global::Android.Runtime.Register ("mParserIdentifier")]
		protected unsafe string MParserIdentifier
		{
			get
			{
				if (mParserIdentifier_jfieldId == System.IntPtr.Zero)
					mParserIdentifier_jfieldId = JNIEnv.GetFieldID (class_ref, "mParserIdentifier", "Ljava/lang/String;");
				IntPtr __retval = JNIEnv.GetObjectField (Handle, mParserIdentifier_jfieldId);
				return JNIEnv.GetString (__retval, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (mParserIdentifier_jfieldId == System.IntPtr.Zero)
					mParserIdentifier_jfieldId = JNIEnv.GetFieldID (class_ref, "mParserIdentifier", "Ljava/lang/String;");
				IntPtr local_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mParserIdentifier_jfieldId, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for the int field mRssi. Writing it directly skips the Java setRssi method,
		/// which the public Rssi setter calls instead.
		/// </summary>
		static IntPtr mRssi_jfieldId;

		/// <java-name>mRssi</java-name>
		[global::Android.Runtime.Register ("mRssi")]
		protected int MRssi
		{
			get
			{
				if (mRssi_jfieldId == System.IntPtr.Zero)
					mRssi_jfieldId = JNIEnv.GetFieldID (class_ref, "mRssi", "I");
				return JNIEnv.GetIntField (Handle, mRssi_jfieldId);
			}
			set
			{
				if (mRssi_jfieldId == System.IntPtr.Zero)
					mRssi_jfieldId = JNIEnv.GetFieldID (class_ref, "mRssi", "I");
				try {
					JNIEnv.SetField (Handle, mRssi_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for the int field mServiceUuid. Despite the name, the Java field holds an int
		/// ("I"), not a UUID object.
		/// </summary>
		static IntPtr mServiceUuid_jfieldId;

		/// <java-name>mServiceUuid</java-name>
		[global::Android.Runtime.Register ("mServiceUuid")]
		protected int MServiceUuid
		{
			get
			{
				if (mServiceUuid_jfieldId == System.IntPtr.Zero)
					mServiceUuid_jfieldId = JNIEnv.GetFieldID (class_ref, "mServiceUuid", "I");
				return JNIEnv.GetIntField (Handle, mServiceUuid_jfieldId);
			}
			set
			{
				if (mServiceUuid_jfieldId == System.IntPtr.Zero)
					mServiceUuid_jfieldId = JNIEnv.GetFieldID (class_ref, "mServiceUuid", "I");
				try {
					JNIEnv.SetField (Handle, mServiceUuid_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for the int field mTxPower, read and written without any conversion.
		/// </summary>
		static IntPtr mTxPower_jfieldId;

		/// <java-name>mTxPower</java-name>
		[global::Android.Runtime.Register ("mTxPower")]
		protected int MTxPower
		{
			get
			{
				if (mTxPower_jfieldId == System.IntPtr.Zero)
					mTxPower_jfieldId = JNIEnv.GetFieldID (class_ref, "mTxPower", "I");
				return JNIEnv.GetIntField (Handle, mTxPower_jfieldId);
			}
			set
			{
				if (mTxPower_jfieldId == System.IntPtr.Zero)
					mTxPower_jfieldId = JNIEnv.GetFieldID (class_ref, "mTxPower", "I");
				try {
					JNIEnv.SetField (Handle, mTxPower_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for the static boolean sHardwareEqualityEnforced. The public static
		/// SetHardwareEqualityEnforced method changes the same setting through Java code instead of
		/// writing the field.
		/// </summary>
		static IntPtr sHardwareEqualityEnforced_jfieldId;

		/// <java-name>sHardwareEqualityEnforced</java-name>
		[global::Android.Runtime.Register ("sHardwareEqualityEnforced")]
		protected static bool SHardwareEqualityEnforced
		{
			get
			{
				if (sHardwareEqualityEnforced_jfieldId == System.IntPtr.Zero)
					sHardwareEqualityEnforced_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "sHardwareEqualityEnforced", "Z");
				// The static read uses class_ref and needs no instance handle.
				return JNIEnv.GetStaticBooleanField (class_ref, sHardwareEqualityEnforced_jfieldId);
			}
			set
			{
				if (sHardwareEqualityEnforced_jfieldId == System.IntPtr.Zero)
					sHardwareEqualityEnforced_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "sHardwareEqualityEnforced", "Z");
				try {
					JNIEnv.SetStaticField (class_ref, sHardwareEqualityEnforced_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached JNI reference to the Java class, zero until first use. Every ID lookup, static
		/// call and static field access in Beacon goes through class_ref, which fills this value on
		/// first use.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass with a ref argument resolves the class by its slash-separated JNI
				// name. It stores the result in java_class_handle so later calls reuse it instead
				// of searching again.
				return JNIEnv.FindClass ("org/altbeacon/beacon/Beacon", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark which Java class and managed type count as this
		/// binding. Instance members compare GetType() with ThresholdType and, for subclasses, call
		/// ThresholdClass's own Java implementation nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returning typeof(Beacon) makes the exact-type test fail for any managed subclass, which
		/// sends its calls down the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Beacon); }
		}

		/// <summary>
		/// Wraps an existing Java object without running any Java constructor. It is used when a
		/// handle returned from Java needs a managed peer. The transfer flag decides whether the
		/// wrapper takes over the passed reference.
		/// </summary>
		protected Beacon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the no-argument Java constructor. It is used only when the object being
		/// built is exactly a Beacon.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/constructor[@name='Beacon' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		protected Beacon () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when the Java object came first and its managed peer is
			// being created. In that case a second Java object must not be made, so the
			// constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created from GetType(), i.e. the
				// Java type registered for that subclass. Java virtual calls then route through
				// the n_ callbacks to the subclass overrides. The cached Beacon constructor ID
				// would build a plain Java Beacon instead.
				if (GetType () != typeof (Beacon)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The instance is created and attached with SetHandle before
					// FinishCreateInstance runs the Java constructor. The managed peer is
					// therefore already registered if that constructor calls back into overridden
					// members.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is cached only for the exact-type path; the subclass path
				// passes a signature string instead.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java constructor for the object just attached.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID of the Java constructor taking a Parcel, which rebuilds a beacon from parceled
		/// data.
		/// </summary>
		static IntPtr id_ctor_Landroid_os_Parcel_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/constructor[@name='Beacon' and count(parameter)=1 and parameter[1][@type='android.os.Parcel']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe Beacon (global::Android.OS.Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "(Landroid/os/Parcel;)V";
				// One JNI argument slot is allocated on the stack; it is valid only during this
				// call. The count must match the single parameter in "(Landroid/os/Parcel;)V".
				JValue* __args = stackalloc JValue [1];
				// JValue wraps the Parcel's Java handle. No new local reference is made, so
				// nothing is deleted afterwards.
				__args [0] = new JValue (@in);
				
				if (GetType () != typeof (Beacon)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				if (id_ctor_Landroid_os_Parcel_ == IntPtr.Zero)
					id_ctor_Landroid_os_Parcel_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/os/Parcel;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_os_Parcel_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_os_Parcel_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID of the Java constructor that takes another Beacon as its argument.
		/// </summary>
		static IntPtr id_ctor_Lorg_altbeacon_beacon_Beacon_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/constructor[@name='Beacon' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/altbeacon/beacon/Beacon;)V", "")]
		protected unsafe Beacon (global::AltBeaconOrg.BoundBeacon.Beacon otherBeacon) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "(Lorg/altbeacon/beacon/Beacon;)V";
				JValue* __args = stackalloc JValue [1];
				// The argument is passed as the other beacon's handle. A null argument passes a
				// null Java reference, and what the Java constructor does with it is decided on
				// the Java side.
				__args [0] = new JValue (otherBeacon);
				
				if (GetType () != typeof (Beacon)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}

				if (id_ctor_Lorg_altbeacon_beacon_Beacon_ == IntPtr.Zero)
					id_ctor_Lorg_altbeacon_beacon_Beacon_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/altbeacon/beacon/Beacon;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_altbeacon_beacon_Beacon_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_altbeacon_beacon_Beacon_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate Java invokes for getBeaconTypeCode. Keeping it in a static field
		/// means it is built once and stays reachable for as long as Java holds the native entry
		/// point.
		/// </summary>
		static Delegate cb_getBeaconTypeCode;
#pragma warning disable 0169
		static Delegate GetGetBeaconTypeCodeHandler ()
		{
			if (cb_getBeaconTypeCode == null)
				cb_getBeaconTypeCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBeaconTypeCode);
			return cb_getBeaconTypeCode;
		}

		/// <summary>
		/// Java enters here when a Java object backed by a managed subclass has getBeaconTypeCode
		/// called on it. DoNotTransfer is used because the this-reference belongs to the JNI call
		/// frame and must not be released by the wrapper.
		/// </summary>
		static int n_GetBeaconTypeCode (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property here lets a subclass override answer the Java call.
			return __this.BeaconTypeCode;
		}
#pragma warning restore 0169

		static IntPtr id_getBeaconTypeCode;
		public virtual int BeaconTypeCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getBeaconTypeCode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBeaconTypeCode", "()I", "GetGetBeaconTypeCodeHandler")]
			get {
				if (id_getBeaconTypeCode == IntPtr.Zero)
					id_getBeaconTypeCode = JNIEnv.GetMethodID (class_ref, "getBeaconTypeCode", "()I");
				try {

					// An exact Beacon can use an ordinary virtual JNI call. For a subclass, a
					// virtual call would reach the Java subclass, which calls back through
					// n_GetBeaconTypeCode into the managed override; an override that calls base
					// would then loop. CallNonvirtualIntMethod runs Beacon's own Java code
					// instead. Its method ID is looked up on every call rather than cached.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getBeaconTypeCode);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBeaconTypeCode", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getBluetoothAddress;
#pragma warning disable 0169
		static Delegate GetGetBluetoothAddressHandler ()
		{
			if (cb_getBluetoothAddress == null)
				cb_getBluetoothAddress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBluetoothAddress);
			return cb_getBluetoothAddress;
		}

		static IntPtr n_GetBluetoothAddress (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is turned into a new Java string. The returned local reference
			// becomes the result Java receives from getBluetoothAddress.
			return JNIEnv.NewString (__this.BluetoothAddress);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the Java getter getBluetoothAddress. It is used on the exact-type path,
		/// while subclasses look up the ID on ThresholdClass each time.
		/// </summary>
		static IntPtr id_getBluetoothAddress;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getBluetoothAddress' and count(parameter)=0]"
		public virtual unsafe string BluetoothAddress {
			[global::Android.Runtime.Register ("getBluetoothAddress", "()Ljava/lang/String;", "GetGetBluetoothAddressHandler")]
			get {
				if (id_getBluetoothAddress == IntPtr.Zero)
					id_getBluetoothAddress = JNIEnv.GetMethodID (class_ref, "getBluetoothAddress", "()Ljava/lang/String;");
				try {

					// The Java call returns a local string reference. GetString copies the text
					// and releases that reference because of TransferLocalRef.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBluetoothAddress), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluetoothAddress", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getBluetoothName;
#pragma warning disable 0169
		static Delegate GetGetBluetoothNameHandler ()
		{
			if (cb_getBluetoothName == null)
				cb_getBluetoothName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBluetoothName);
			return cb_getBluetoothName;
		}

		static IntPtr n_GetBluetoothName (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Like the address callback, this converts whatever the managed BluetoothName property
			// returns into a Java string for the caller.
			return JNIEnv.NewString (__this.BluetoothName);
		}
#pragma warning restore 0169

		static IntPtr id_getBluetoothName;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getBluetoothName' and count(parameter)=0]"
		public virtual unsafe string BluetoothName {
			[global::Android.Runtime.Register ("getBluetoothName", "()Ljava/lang/String;", "GetGetBluetoothNameHandler")]
			get {
				if (id_getBluetoothName == IntPtr.Zero)
					id_getBluetoothName = JNIEnv.GetMethodID (class_ref, "getBluetoothName", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBluetoothName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluetoothName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getDataFields;
#pragma warning disable 0169
		static Delegate GetGetDataFieldsHandler ()
		{
			if (cb_getDataFields == null)
				cb_getDataFields = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataFields);
			return cb_getDataFields;
		}

		static IntPtr n_GetDataFields (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed IList<Long> from DataFields is converted to a Java list handle, since
			// JNI can return only Java references.
			return JavaList<global::Java.Lang.Long>.ToLocalJniHandle (__this.DataFields);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getDataFields, whose JNI signature returns a raw java.util.List with no
		/// element type.
		/// </summary>
		static IntPtr id_getDataFields;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getDataFields' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Long> DataFields {
			[global::Android.Runtime.Register ("getDataFields", "()Ljava/util/List;", "GetGetDataFieldsHandler")]
			get {
				if (id_getDataFields == IntPtr.Zero)
					id_getDataFields = JNIEnv.GetMethodID (class_ref, "getDataFields", "()Ljava/util/List;");
				try {

					// The element type Long is applied on the managed side by JavaList<Long>. JNI
					// signatures carry no generic types.
					if (GetType () == ThresholdType)
						return JavaList<global::Java.Lang.Long>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getDataFields), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Java.Lang.Long>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataFields", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getDistance;
#pragma warning disable 0169
		static Delegate GetGetDistanceHandler ()
		{
			if (cb_getDistance == null)
				cb_getDistance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetDistance);
			return cb_getDistance;
		}

		static double n_GetDistance (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback returns a primitive double, matching the "()D" signature, so no
			// reference conversion is needed.
			return __this.Distance;
		}
#pragma warning restore 0169

		static IntPtr id_getDistance;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getDistance' and count(parameter)=0]"
		public virtual double Distance {
			[global::Android.Runtime.Register ("getDistance", "()D", "GetGetDistanceHandler")]
			get {
				if (id_getDistance == IntPtr.Zero)
					id_getDistance = JNIEnv.GetMethodID (class_ref, "getDistance", "()D");
				try {

					// getDistance returns a primitive double. Any null-to-number handling happens
					// in the Java method, unlike the boxed MDistance field.
					if (GetType () == ThresholdType)
						return JNIEnv.CallDoubleMethod (Handle, id_getDistance);
					else
						return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDistance", "()D"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Separate cached IDs serve the static getter and setter. Static calls have no dispatch
		/// choice, so neither accessor checks ThresholdType.
		/// </summary>
		static IntPtr id_getDistanceCalculator;
		static IntPtr id_setDistanceCalculator_Lorg_altbeacon_beacon_distance_DistanceCalculator_;
// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='setDistanceCalculator' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.distance.DistanceCalculator']]"
		public static unsafe global::AltBeaconOrg.BoundBeacon.Distance.IDistanceCalculator DistanceCalculator {
			[global::Android.Runtime.Register ("getDistanceCalculator", "()Lorg/altbeacon/beacon/distance/DistanceCalculator;", "GetGetDistanceCalculatorHandler")]
			get {
				if (id_getDistanceCalculator == IntPtr.Zero)
					id_getDistanceCalculator = JNIEnv.GetStaticMethodID (class_ref, "getDistanceCalculator", "()Lorg/altbeacon/beacon/distance/DistanceCalculator;");
				try {

					// CallStaticObjectMethod runs the Java static getter on class_ref; the
					// resulting local reference is handed to GetObject.
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Distance.IDistanceCalculator> (JNIEnv.CallStaticObjectMethod (class_ref, id_getDistanceCalculator), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setDistanceCalculator", "(Lorg/altbeacon/beacon/distance/DistanceCalculator;)V", "GetSetDistanceCalculator_Lorg_altbeacon_beacon_distance_DistanceCalculator_Handler")]
			set {
				if (id_setDistanceCalculator_Lorg_altbeacon_beacon_distance_DistanceCalculator_ == IntPtr.Zero)
					id_setDistanceCalculator_Lorg_altbeacon_beacon_distance_DistanceCalculator_ = JNIEnv.GetStaticMethodID (class_ref, "setDistanceCalculator", "(Lorg/altbeacon/beacon/distance/DistanceCalculator;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// JValue wraps the calculator's existing handle, so no local reference is
					// created here and none is deleted.
					__args [0] = new JValue (value);
					JNIEnv.CallStaticVoidMethod  (class_ref, id_setDistanceCalculator_Lorg_altbeacon_beacon_distance_DistanceCalculator_, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getExtraDataFields;
#pragma warning disable 0169
		static Delegate GetGetExtraDataFieldsHandler ()
		{
			if (cb_getExtraDataFields == null)
				cb_getExtraDataFields = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExtraDataFields);
			return cb_getExtraDataFields;
		}

		static IntPtr n_GetExtraDataFields (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list from the ExtraDataFields property into a Java list handle
			// for the Java caller.
			return JavaList<global::Java.Lang.Long>.ToLocalJniHandle (__this.ExtraDataFields);
		}
#pragma warning restore 0169

		static Delegate cb_setExtraDataFields_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetExtraDataFields_Ljava_util_List_Handler ()
		{
			if (cb_setExtraDataFields_Ljava_util_List_ == null)
				cb_setExtraDataFields_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExtraDataFields_Ljava_util_List_);
			return cb_setExtraDataFields_Ljava_util_List_;
		}

		/// <summary>
		/// Java enters here when setExtraDataFields is called on an object backed by a managed
		/// subclass.
		/// </summary>
		static void n_SetExtraDataFields_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fields)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming list is wrapped with DoNotTransfer because the reference belongs to the
			// Java caller. The managed setter then receives it as IList<Long>.
			global::System.Collections.Generic.IList<global::Java.Lang.Long> fields = global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (native_fields, JniHandleOwnership.DoNotTransfer);
			__this.ExtraDataFields = fields;
		}
#pragma warning restore 0169

		static IntPtr id_getExtraDataFields;
		static IntPtr id_setExtraDataFields_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getExtraDataFields' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Long> ExtraDataFields {
			[global::Android.Runtime.Register ("getExtraDataFields", "()Ljava/util/List;", "GetGetExtraDataFieldsHandler")]
			get {
				if (id_getExtraDataFields == IntPtr.Zero)
					id_getExtraDataFields = JNIEnv.GetMethodID (class_ref, "getExtraDataFields", "()Ljava/util/List;");
				try {

					if (GetType () == ThresholdType)
						return JavaList<global::Java.Lang.Long>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getExtraDataFields), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Java.Lang.Long>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExtraDataFields", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='setExtraDataFields' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;']]"
			[global::Android.Runtime.Register ("setExtraDataFields", "(Ljava/util/List;)V", "GetSetExtraDataFields_Ljava_util_List_Handler")]
			set {
				if (id_setExtraDataFields_Ljava_util_List_ == IntPtr.Zero)
					id_setExtraDataFields_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setExtraDataFields", "(Ljava/util/List;)V");
				// The list handle is created before the try block. If the conversion throws, there
				// is no handle for finally to delete.
				IntPtr native_fields = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_fields);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setExtraDataFields_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExtraDataFields", "(Ljava/util/List;)V"), __args);
				} finally {
					// This deletes only the local reference made for the argument. Whatever
					// reference the Java object holds to the list afterwards is unaffected.
					JNIEnv.DeleteLocalRef (native_fields);
				}
			}
		}

		static Delegate cb_getId1;
#pragma warning disable 0169
		static Delegate GetGetId1Handler ()
		{
			if (cb_getId1 == null)
				cb_getId1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId1);
			return cb_getId1;
		}

		static IntPtr n_GetId1 (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Identifier returned by the managed Id1 property is turned into a local
			// reference, which Java receives as the method result.
			return JNIEnv.ToLocalJniHandle (__this.Id1);
		}
#pragma warning restore 0169

		static IntPtr id_getId1;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getId1' and count(parameter)=0]"
		public virtual unsafe global::AltBeaconOrg.BoundBeacon.Identifier Id1 {
			[global::Android.Runtime.Register ("getId1", "()Lorg/altbeacon/beacon/Identifier;", "GetGetId1Handler")]
			get {
				if (id_getId1 == IntPtr.Zero)
					id_getId1 = JNIEnv.GetMethodID (class_ref, "getId1", "()Lorg/altbeacon/beacon/Identifier;");
				try {

					// getId1 returns an Identifier object; GetObject wraps the returned reference
					// and takes ownership of it through TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Identifier> (JNIEnv.CallObjectMethod  (Handle, id_getId1), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Identifier> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getId1", "()Lorg/altbeacon/beacon/Identifier;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getId2;
#pragma warning disable 0169
		static Delegate GetGetId2Handler ()
		{
			if (cb_getId2 == null)
				cb_getId2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId2);
			return cb_getId2;
		}

		static IntPtr n_GetId2 (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same return conversion as for Id1, applied to the second identifier.
			return JNIEnv.ToLocalJniHandle (__this.Id2);
		}
#pragma warning restore 0169

		static IntPtr id_getId2;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getId2' and count(parameter)=0]"
		public virtual unsafe global::AltBeaconOrg.BoundBeacon.Identifier Id2 {
			[global::Android.Runtime.Register ("getId2", "()Lorg/altbeacon/beacon/Identifier;", "GetGetId2Handler")]
			get {
				if (id_getId2 == IntPtr.Zero)
					id_getId2 = JNIEnv.GetMethodID (class_ref, "getId2", "()Lorg/altbeacon/beacon/Identifier;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Identifier> (JNIEnv.CallObjectMethod  (Handle, id_getId2), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Identifier> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getId2", "()Lorg/altbeacon/beacon/Identifier;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getId3;
#pragma warning disable 0169
		static Delegate GetGetId3Handler ()
		{
			if (cb_getId3 == null)
				cb_getId3 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId3);
			return cb_getId3;
		}

		static IntPtr n_GetId3 (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same return conversion as for Id1, applied to the third identifier.
			return JNIEnv.ToLocalJniHandle (__this.Id3);
		}
#pragma warning restore 0169

		static IntPtr id_getId3;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getId3' and count(parameter)=0]"
		public virtual unsafe global::AltBeaconOrg.BoundBeacon.Identifier Id3 {
			[global::Android.Runtime.Register ("getId3", "()Lorg/altbeacon/beacon/Identifier;", "GetGetId3Handler")]
			get {
				if (id_getId3 == IntPtr.Zero)
					id_getId3 = JNIEnv.GetMethodID (class_ref, "getId3", "()Lorg/altbeacon/beacon/Identifier;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Identifier> (JNIEnv.CallObjectMethod  (Handle, id_getId3), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Identifier> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getId3", "()Lorg/altbeacon/beacon/Identifier;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getIdentifiers;
#pragma warning disable 0169
		static Delegate GetGetIdentifiersHandler ()
		{
			if (cb_getIdentifiers == null)
				cb_getIdentifiers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentifiers);
			return cb_getIdentifiers;
		}

		static IntPtr n_GetIdentifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed identifier list is converted to a Java list so it can be returned across
			// JNI.
			return JavaList<global::AltBeaconOrg.BoundBeacon.Identifier>.ToLocalJniHandle (__this.Identifiers);
		}
#pragma warning restore 0169

		static IntPtr id_getIdentifiers;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getIdentifiers' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::AltBeaconOrg.BoundBeacon.Identifier> Identifiers {
			[global::Android.Runtime.Register ("getIdentifiers", "()Ljava/util/List;", "GetGetIdentifiersHandler")]
			get {
				if (id_getIdentifiers == IntPtr.Zero)
					id_getIdentifiers = JNIEnv.GetMethodID (class_ref, "getIdentifiers", "()Ljava/util/List;");
				try {

					// JavaList<Identifier> presents the returned Java list to C# as
					// IList<Identifier>.
					if (GetType () == ThresholdType)
						return JavaList<global::AltBeaconOrg.BoundBeacon.Identifier>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getIdentifiers), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::AltBeaconOrg.BoundBeacon.Identifier>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIdentifiers", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_isExtraBeaconData;
#pragma warning disable 0169
		static Delegate GetIsExtraBeaconDataHandler ()
		{
			if (cb_isExtraBeaconData == null)
				cb_isExtraBeaconData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsExtraBeaconData);
			return cb_isExtraBeaconData;
		}

		static bool n_IsExtraBeaconData (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property's bool, so a subclass override decides what Java sees.
			return __this.IsExtraBeaconData;
		}
#pragma warning restore 0169

		static IntPtr id_isExtraBeaconData;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='isExtraBeaconData' and count(parameter)=0]"
		public virtual bool IsExtraBeaconData {
			[global::Android.Runtime.Register ("isExtraBeaconData", "()Z", "GetIsExtraBeaconDataHandler")]
			get {
				if (id_isExtraBeaconData == IntPtr.Zero)
					id_isExtraBeaconData = JNIEnv.GetMethodID (class_ref, "isExtraBeaconData", "()Z");
				try {

					// "()Z" marks a boolean result, read with the Boolean call variants on both
					// dispatch paths.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isExtraBeaconData);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isExtraBeaconData", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_isMultiFrameBeacon;
#pragma warning disable 0169
		static Delegate GetIsMultiFrameBeaconHandler ()
		{
			if (cb_isMultiFrameBeacon == null)
				cb_isMultiFrameBeacon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMultiFrameBeacon);
			return cb_isMultiFrameBeacon;
		}

		static bool n_IsMultiFrameBeacon (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The multi-frame flag follows the same pattern as IsExtraBeaconData: read the managed
			// property so overrides apply.
			return __this.IsMultiFrameBeacon;
		}
#pragma warning restore 0169

		static IntPtr id_isMultiFrameBeacon;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='isMultiFrameBeacon' and count(parameter)=0]"
		public virtual bool IsMultiFrameBeacon {
			[global::Android.Runtime.Register ("isMultiFrameBeacon", "()Z", "GetIsMultiFrameBeaconHandler")]
			get {
				if (id_isMultiFrameBeacon == IntPtr.Zero)
					id_isMultiFrameBeacon = JNIEnv.GetMethodID (class_ref, "isMultiFrameBeacon", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isMultiFrameBeacon);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isMultiFrameBeacon", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_getManufacturer;
#pragma warning disable 0169
		static Delegate GetGetManufacturerHandler ()
		{
			if (cb_getManufacturer == null)
				cb_getManufacturer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetManufacturer);
			return cb_getManufacturer;
		}

		static int n_GetManufacturer (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Manufacturer value as a Java int.
			return __this.Manufacturer;
		}
#pragma warning restore 0169

		static IntPtr id_getManufacturer;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getManufacturer' and count(parameter)=0]"
		public virtual int Manufacturer {
			[global::Android.Runtime.Register ("getManufacturer", "()I", "GetGetManufacturerHandler")]
			get {
				if (id_getManufacturer == IntPtr.Zero)
					id_getManufacturer = JNIEnv.GetMethodID (class_ref, "getManufacturer", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getManufacturer);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getManufacturer", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getParserIdentifier;
#pragma warning disable 0169
		static Delegate GetGetParserIdentifierHandler ()
		{
			if (cb_getParserIdentifier == null)
				cb_getParserIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParserIdentifier);
			return cb_getParserIdentifier;
		}

		static IntPtr n_GetParserIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed parser identifier string is copied into a new Java string for the
			// return.
			return JNIEnv.NewString (__this.ParserIdentifier);
		}
#pragma warning restore 0169

		static IntPtr id_getParserIdentifier;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getParserIdentifier' and count(parameter)=0]"
		public virtual unsafe string ParserIdentifier {
			[global::Android.Runtime.Register ("getParserIdentifier", "()Ljava/lang/String;", "GetGetParserIdentifierHandler")]
			get {
				if (id_getParserIdentifier == IntPtr.Zero)
					id_getParserIdentifier = JNIEnv.GetMethodID (class_ref, "getParserIdentifier", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getParserIdentifier), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getParserIdentifier", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getRssi;
#pragma warning disable 0169
		static Delegate GetGetRssiHandler ()
		{
			if (cb_getRssi == null)
				cb_getRssi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRssi);
			return cb_getRssi;
		}

		static int n_GetRssi (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Rssi property, so a subclass override supplies the value Java
			// reads.
			return __this.Rssi;
		}
#pragma warning restore 0169

		/// <summary>
		/// Beacon's setRssi returns void ("(I)V"), so its callback delegate is an Action. The
		/// Builder's setRssi callback further down is a Func returning a handle.
		/// </summary>
		static Delegate cb_setRssi_I;
#pragma warning disable 0169
		static Delegate GetSetRssi_IHandler ()
		{
			if (cb_setRssi_I == null)
				cb_setRssi_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRssi_I);
			return cb_setRssi_I;
		}

		static void n_SetRssi_I (IntPtr jnienv, IntPtr native__this, int rssi)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning the managed property routes the Java-side call into a managed override of
			// the Rssi setter, if one exists.
			__this.Rssi = rssi;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter of Rssi map to two Java methods, so each has its own cached ID.
		/// </summary>
		static IntPtr id_getRssi;
		static IntPtr id_setRssi_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getRssi' and count(parameter)=0]"
		public virtual unsafe int Rssi {
			[global::Android.Runtime.Register ("getRssi", "()I", "GetGetRssiHandler")]
			get {
				if (id_getRssi == IntPtr.Zero)
					id_getRssi = JNIEnv.GetMethodID (class_ref, "getRssi", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getRssi);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRssi", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='setRssi' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setRssi", "(I)V", "GetSetRssi_IHandler")]
			set {
				if (id_setRssi_I == IntPtr.Zero)
					id_setRssi_I = JNIEnv.GetMethodID (class_ref, "setRssi", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The int is stored directly in the JValue slot; primitives need no reference
					// handling.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRssi_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRssi", "(I)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getServiceUuid;
#pragma warning disable 0169
		static Delegate GetGetServiceUuidHandler ()
		{
			if (cb_getServiceUuid == null)
				cb_getServiceUuid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetServiceUuid);
			return cb_getServiceUuid;
		}

		static int n_GetServiceUuid (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed ServiceUuid value as a Java int.
			return __this.ServiceUuid;
		}
#pragma warning restore 0169

		static IntPtr id_getServiceUuid;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getServiceUuid' and count(parameter)=0]"
		public virtual int ServiceUuid {
			[global::Android.Runtime.Register ("getServiceUuid", "()I", "GetGetServiceUuidHandler")]
			get {
				if (id_getServiceUuid == IntPtr.Zero)
					id_getServiceUuid = JNIEnv.GetMethodID (class_ref, "getServiceUuid", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getServiceUuid);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getServiceUuid", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getTxPower;
#pragma warning disable 0169
		static Delegate GetGetTxPowerHandler ()
		{
			if (cb_getTxPower == null)
				cb_getTxPower = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTxPower);
			return cb_getTxPower;
		}

		static int n_GetTxPower (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed TxPower value as a Java int.
			return __this.TxPower;
		}
#pragma warning restore 0169

		static IntPtr id_getTxPower;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getTxPower' and count(parameter)=0]"
		public virtual int TxPower {
			[global::Android.Runtime.Register ("getTxPower", "()I", "GetGetTxPowerHandler")]
			get {
				if (id_getTxPower == IntPtr.Zero)
					id_getTxPower = JNIEnv.GetMethodID (class_ref, "getTxPower", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getTxPower);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTxPower", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for the protected static calculateDistance. It has no handler or callback, so
		/// a managed subclass cannot override it from Java's point of view.
		/// </summary>
		static IntPtr id_calculateDistance_ID;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='calculateDistance' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='double']]"
		[global::Android.Runtime.Register ("calculateDistance", "(ID)Ljava/lang/Double;", "")]
		protected static unsafe global::Java.Lang.Double CalculateDistance (int txPower, double bestRssiAvailable)
		{
			// The signature "(ID)Ljava/lang/Double;" means an int and a double go in and a boxed
			// Double comes back.
			if (id_calculateDistance_ID == IntPtr.Zero)
				id_calculateDistance_ID = JNIEnv.GetStaticMethodID (class_ref, "calculateDistance", "(ID)Ljava/lang/Double;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (txPower);
				// Argument order must follow the signature: slot 0 holds txPower (int) and slot 1
				// holds bestRssiAvailable (double).
				__args [1] = new JValue (bestRssiAvailable);
				// The boxed result may be null on the Java side. GetObject then returns null, so
				// callers must check before unboxing.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (JNIEnv.CallStaticObjectMethod  (class_ref, id_calculateDistance_ID, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed DescribeContents, so a subclass override supplies the value
			// Android's Parcelable machinery sees.
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for describeContents, part of the IParcelable contract alongside WriteToParcel
		/// and Creator.
		/// </summary>
		static IntPtr id_describeContents;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='describeContents' and count(parameter)=0]"
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual int DescribeContents ()
		{
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_describeContents);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "describeContents", "()I"));
			} finally {
			}
		}

		static Delegate cb_getIdentifier_I;
#pragma warning disable 0169
		static Delegate GetGetIdentifier_IHandler ()
		{
			if (cb_getIdentifier_I == null)
				cb_getIdentifier_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetIdentifier_I);
			return cb_getIdentifier_I;
		}

		static IntPtr n_GetIdentifier_I (IntPtr jnienv, IntPtr native__this, int i)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the index through to the managed GetIdentifier and converts the Identifier it
			// returns into a local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.GetIdentifier (i));
		}
#pragma warning restore 0169

		static IntPtr id_getIdentifier_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='getIdentifier' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getIdentifier", "(I)Lorg/altbeacon/beacon/Identifier;", "GetGetIdentifier_IHandler")]
		public virtual unsafe global::AltBeaconOrg.BoundBeacon.Identifier GetIdentifier (int i)
		{
			if (id_getIdentifier_I == IntPtr.Zero)
				id_getIdentifier_I = JNIEnv.GetMethodID (class_ref, "getIdentifier", "(I)Lorg/altbeacon/beacon/Identifier;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The index goes to Java unchanged. Range checking, and the result for an
				// out-of-range index, are decided by the Java method.
				__args [0] = new JValue (i);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Identifier> (JNIEnv.CallObjectMethod  (Handle, id_getIdentifier_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Identifier> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIdentifier", "(I)Lorg/altbeacon/beacon/Identifier;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_;
#pragma warning disable 0169
		static Delegate GetRequestData_Lorg_altbeacon_beacon_BeaconDataNotifier_Handler ()
		{
			if (cb_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_ == null)
				cb_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RequestData_Lorg_altbeacon_beacon_BeaconDataNotifier_);
			return cb_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_;
		}

		static void n_RequestData_Lorg_altbeacon_beacon_BeaconDataNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_notifier)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The notifier reference belongs to the Java caller, so it is wrapped with
			// DoNotTransfer before being passed to the managed RequestData.
			global::AltBeaconOrg.BoundBeacon.IBeaconDataNotifier notifier = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.IBeaconDataNotifier> (native_notifier, JniHandleOwnership.DoNotTransfer);
			__this.RequestData (notifier);
		}
#pragma warning restore 0169

		static IntPtr id_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='requestData' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.BeaconDataNotifier']]"
		[global::Android.Runtime.Register ("requestData", "(Lorg/altbeacon/beacon/BeaconDataNotifier;)V", "GetRequestData_Lorg_altbeacon_beacon_BeaconDataNotifier_Handler")]
		public virtual unsafe void RequestData (global::AltBeaconOrg.BoundBeacon.IBeaconDataNotifier notifier)
		{
			if (id_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_ == IntPtr.Zero)
				id_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_ = JNIEnv.GetMethodID (class_ref, "requestData", "(Lorg/altbeacon/beacon/BeaconDataNotifier;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue passes the notifier's existing handle; no local reference is created, so
				// there is no cleanup.
				__args [0] = new JValue (notifier);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_requestData_Lorg_altbeacon_beacon_BeaconDataNotifier_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestData", "(Lorg/altbeacon/beacon/BeaconDataNotifier;)V"), __args);
			} finally {
			}
		}

		static IntPtr id_setHardwareEqualityEnforced_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='setHardwareEqualityEnforced' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setHardwareEqualityEnforced", "(Z)V", "")]
		public static unsafe void SetHardwareEqualityEnforced (bool e)
		{
			// The static method ID is resolved with GetStaticMethodID, which looks up static
			// methods rather than instance ones.
			if (id_setHardwareEqualityEnforced_Z == IntPtr.Zero)
				id_setHardwareEqualityEnforced_Z = JNIEnv.GetStaticMethodID (class_ref, "setHardwareEqualityEnforced", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (e);
				// Static call on class_ref, so the flag changes for the Beacon class as a whole
				// rather than for one instance.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setHardwareEqualityEnforced_Z, __args);
			} finally {
			}
		}

		static Delegate cb_setRunningAverageRssi_D;
#pragma warning disable 0169
		static Delegate GetSetRunningAverageRssi_DHandler ()
		{
			if (cb_setRunningAverageRssi_D == null)
				cb_setRunningAverageRssi_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetRunningAverageRssi_D);
			return cb_setRunningAverageRssi_D;
		}

		static void n_SetRunningAverageRssi_D (IntPtr jnienv, IntPtr native__this, double rssi)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the running-average RSSI value from Java into the managed
			// SetRunningAverageRssi, where a subclass may override it.
			__this.SetRunningAverageRssi (rssi);
		}
#pragma warning restore 0169

		static IntPtr id_setRunningAverageRssi_D;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='setRunningAverageRssi' and count(parameter)=1 and parameter[1][@type='double']]"
		[global::Android.Runtime.Register ("setRunningAverageRssi", "(D)V", "GetSetRunningAverageRssi_DHandler")]
		public virtual unsafe void SetRunningAverageRssi (double rssi)
		{
			if (id_setRunningAverageRssi_D == IntPtr.Zero)
				id_setRunningAverageRssi_D = JNIEnv.GetMethodID (class_ref, "setRunningAverageRssi", "(D)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (rssi);
				// The double travels in one JValue slot, matching the "(D)V" signature.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setRunningAverageRssi_D, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRunningAverageRssi", "(D)V"), __args);
			} finally {
			}
		}

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native__out, int native_flags)
		{
			global::AltBeaconOrg.BoundBeacon.Beacon __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Parcel reference comes from the Java caller, so it is wrapped without taking
			// ownership.
			global::Android.OS.Parcel p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native__out, JniHandleOwnership.DoNotTransfer);
			// Java passes the write flags as a plain int; the cast turns them into the
			// ParcelableWriteFlags enum the managed method expects.
			global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel @out, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (@out);
				// The enum is cast back to int because the Java method takes an int flags
				// parameter.
				__args [1] = new JValue ((int) flags);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeToParcel", "(Landroid/os/Parcel;I)V"), __args);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']"
		[global::Android.Runtime.Register ("org/altbeacon/beacon/Beacon$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Cached ID for the Builder's mBeacon field. It is resolved with the Builder's own
			/// class_ref because a field ID is tied to the class it was looked up in.
			/// </summary>
			static IntPtr mBeacon_jfieldId;

			/// <java-name>mBeacon</java-name>
			[global::Android.Runtime.Register ("mBeacon")]
			protected global::AltBeaconOrg.BoundBeacon.Beacon MBeacon
			{
				get
				{
					// Inside Builder, class_ref refers to the Builder's hiding member declared
					// below, so this lookup searches Beacon$Builder.
					if (mBeacon_jfieldId == System.IntPtr.Zero)
						mBeacon_jfieldId = JNIEnv.GetFieldID (class_ref, "mBeacon", "Lorg/altbeacon/beacon/Beacon;");
					IntPtr __retval = JNIEnv.GetObjectField (Handle, mBeacon_jfieldId);
					// The beacon held by the builder comes back as a local reference and is
					// wrapped as a Beacon peer, which owns that reference.
					return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (__retval, JniHandleOwnership.TransferLocalRef);
				}
				set
				{
					if (mBeacon_jfieldId == System.IntPtr.Zero)
						mBeacon_jfieldId = JNIEnv.GetFieldID (class_ref, "mBeacon", "Lorg/altbeacon/beacon/Beacon;");
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, mBeacon_jfieldId, local_value);
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

	/// <summary>
	/// The new modifier hides Beacon's java_class_handle and class_ref inside Builder. Every ID
	/// lookup in Builder therefore resolves against Beacon$Builder; using the outer ones would look
	/// up members on the wrong class.
	/// </summary>
	internal static new IntPtr java_class_handle;
	internal static new IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("org/altbeacon/beacon/Beacon$Builder", ref java_class_handle);
		}
	}

	/// <summary>
	/// Builder's dispatch boundary is its own Java class, so nonvirtual calls from a Builder
	/// subclass run Beacon$Builder's Java code.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	/// <summary>
	/// Any managed subclass of Builder fails this type test and takes the nonvirtual path, for the
	/// same reason as in Beacon.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return typeof (Builder); }
	}

	/// <summary>
	/// Wraps an existing Java Builder without constructing a new one; GetObject uses it when setter
	/// calls return the builder.
	/// </summary>
	protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Builder's own constructor ID cache. It hides the outer id_ctor because a constructor ID for
	/// Beacon cannot construct a Beacon$Builder.
	/// </summary>
	static IntPtr id_ctor;
	// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/constructor[@name='Beacon.Builder' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		try {
			// A managed subclass of Builder gets an instance of its own registered Java type; an
			// exact Builder uses the cached constructor ID below.
			if (GetType () != typeof (Builder)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		} finally {
		}
	}

	static Delegate cb_build;
#pragma warning disable 0169
	static Delegate GetBuildHandler ()
	{
		if (cb_build == null)
			cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
		return cb_build;
	}

	/// <summary>
	/// Java enters here when build is called on a builder backed by a managed subclass. The
	/// resulting Beacon is returned to Java as a local reference.
	/// </summary>
	static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
	{
		// The builder's this-reference is borrowed from the call frame, so DoNotTransfer keeps the
		// wrapper from releasing it.
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// ToLocalJniHandle turns the managed Beacon from Build() into a Java reference; a null
		// result becomes a zero handle.
		return JNIEnv.ToLocalJniHandle (__this.Build ());
	}
#pragma warning restore 0169

	static IntPtr id_build;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='build' and count(parameter)=0]"
	[global::Android.Runtime.Register ("build", "()Lorg/altbeacon/beacon/Beacon;", "GetBuildHandler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon Build ()
	{
		if (id_build == IntPtr.Zero)
			id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lorg/altbeacon/beacon/Beacon;");
		try {

			// build returns a Java Beacon. GetObject wraps it as a managed Beacon, reusing an
			// existing peer if one is registered for that object.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lorg/altbeacon/beacon/Beacon;")), JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	static Delegate cb_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_;
#pragma warning disable 0169
	static Delegate GetCopyBeaconFields_Lorg_altbeacon_beacon_Beacon_Handler ()
	{
		if (cb_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_ == null)
			cb_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CopyBeaconFields_Lorg_altbeacon_beacon_Beacon_);
		return cb_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_;
	}

	/// <summary>
	/// Callback for copyBeaconFields. It wraps both the builder and the source beacon without
	/// taking ownership, then returns the builder handle the managed method produces.
	/// </summary>
	static IntPtr n_CopyBeaconFields_Lorg_altbeacon_beacon_Beacon_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beacon)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The source beacon reference belongs to the Java caller and is only borrowed for the
		// duration of the call.
		global::AltBeaconOrg.BoundBeacon.Beacon beacon = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon> (native_beacon, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CopyBeaconFields (beacon));
		return __ret;
	}
#pragma warning restore 0169

	static IntPtr id_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='copyBeaconFields' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Beacon']]"
	[global::Android.Runtime.Register ("copyBeaconFields", "(Lorg/altbeacon/beacon/Beacon;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetCopyBeaconFields_Lorg_altbeacon_beacon_Beacon_Handler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder CopyBeaconFields (global::AltBeaconOrg.BoundBeacon.Beacon beacon)
	{
		if (id_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_ == IntPtr.Zero)
			id_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_ = JNIEnv.GetMethodID (class_ref, "copyBeaconFields", "(Lorg/altbeacon/beacon/Beacon;)Lorg/altbeacon/beacon/Beacon$Builder;");
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (beacon);
			// The result is held in a local variable until it is returned; CopyBeaconFields
			// returns a Builder so calls can be chained.
			global::AltBeaconOrg.BoundBeacon.Beacon.Builder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_copyBeaconFields_Lorg_altbeacon_beacon_Beacon_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "copyBeaconFields", "(Lorg/altbeacon/beacon/Beacon;)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			// The Builder returned here is whatever the Java method returned, wrapped with
			// TransferLocalRef.
			return __ret;
		} finally {
		}
	}

	static Delegate cb_setBeaconTypeCode_I;
#pragma warning disable 0169
	static Delegate GetSetBeaconTypeCode_IHandler ()
	{
		if (cb_setBeaconTypeCode_I == null)
			cb_setBeaconTypeCode_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetBeaconTypeCode_I);
		return cb_setBeaconTypeCode_I;
	}

	/// <summary>
	/// Builder setters return the builder, so their callbacks are Func delegates that hand back a
	/// handle, unlike void setters on Beacon.
	/// </summary>
	static IntPtr n_SetBeaconTypeCode_I (IntPtr jnienv, IntPtr native__this, int beaconTypeCode)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.SetBeaconTypeCode (beaconTypeCode));
	}
#pragma warning restore 0169

	static IntPtr id_setBeaconTypeCode_I;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setBeaconTypeCode' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register ("setBeaconTypeCode", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetBeaconTypeCode_IHandler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetBeaconTypeCode (int beaconTypeCode)
	{
		if (id_setBeaconTypeCode_I == IntPtr.Zero)
			id_setBeaconTypeCode_I = JNIEnv.GetMethodID (class_ref, "setBeaconTypeCode", "(I)Lorg/altbeacon/beacon/Beacon$Builder;");
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (beaconTypeCode);
			// The int type code goes in one JValue slot, and the returned Builder reference is
			// wrapped for chaining.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setBeaconTypeCode_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBeaconTypeCode", "(I)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	static Delegate cb_setBluetoothAddress_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetBluetoothAddress_Ljava_lang_String_Handler ()
	{
		if (cb_setBluetoothAddress_Ljava_lang_String_ == null)
			cb_setBluetoothAddress_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetBluetoothAddress_Ljava_lang_String_);
		return cb_setBluetoothAddress_Ljava_lang_String_;
	}

	static IntPtr n_SetBluetoothAddress_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bluetoothAddress)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The address string belongs to the Java caller, so it is copied without releasing the
		// reference.
		string bluetoothAddress = JNIEnv.GetString (native_bluetoothAddress, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetBluetoothAddress (bluetoothAddress));
		return __ret;
	}
#pragma warning restore 0169

	static IntPtr id_setBluetoothAddress_Ljava_lang_String_;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setBluetoothAddress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("setBluetoothAddress", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetBluetoothAddress_Ljava_lang_String_Handler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetBluetoothAddress (string bluetoothAddress)
	{
		if (id_setBluetoothAddress_Ljava_lang_String_ == IntPtr.Zero)
			id_setBluetoothAddress_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBluetoothAddress", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;");
		// The Java string is created before the try, so finally deletes only a reference that
		// actually exists.
		IntPtr native_bluetoothAddress = JNIEnv.NewString (bluetoothAddress);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_bluetoothAddress);
			global::AltBeaconOrg.BoundBeacon.Beacon.Builder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setBluetoothAddress_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBluetoothAddress", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		} finally {
			// Deleting the temporary string reference here does not affect any copy the Java
			// builder kept of the address.
			JNIEnv.DeleteLocalRef (native_bluetoothAddress);
		}
	}

	static Delegate cb_setBluetoothName_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetBluetoothName_Ljava_lang_String_Handler ()
	{
		if (cb_setBluetoothName_Ljava_lang_String_ == null)
			cb_setBluetoothName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetBluetoothName_Ljava_lang_String_);
		return cb_setBluetoothName_Ljava_lang_String_;
	}

	static IntPtr n_SetBluetoothName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetBluetoothName (name));
		return __ret;
	}
#pragma warning restore 0169

	static IntPtr id_setBluetoothName_Ljava_lang_String_;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setBluetoothName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("setBluetoothName", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetBluetoothName_Ljava_lang_String_Handler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetBluetoothName (string name)
	{
		if (id_setBluetoothName_Ljava_lang_String_ == IntPtr.Zero)
			id_setBluetoothName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBluetoothName", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;");
		IntPtr native_name = JNIEnv.NewString (name);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_name);
			global::AltBeaconOrg.BoundBeacon.Beacon.Builder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setBluetoothName_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBluetoothName", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		} finally {
			JNIEnv.DeleteLocalRef (native_name);
		}
	}

	static Delegate cb_setDataFields_Ljava_util_List_;
#pragma warning disable 0169
	static Delegate GetSetDataFields_Ljava_util_List_Handler ()
	{
		if (cb_setDataFields_Ljava_util_List_ == null)
			cb_setDataFields_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDataFields_Ljava_util_List_);
		return cb_setDataFields_Ljava_util_List_;
	}

	static IntPtr n_SetDataFields_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataFields)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The data-field list is wrapped with DoNotTransfer because the Java caller owns that
		// reference.
		global::System.Collections.Generic.IList<global::Java.Lang.Long> dataFields = global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (native_dataFields, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetDataFields (dataFields));
		return __ret;
	}
#pragma warning restore 0169

	static IntPtr id_setDataFields_Ljava_util_List_;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setDataFields' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;']]"
	[global::Android.Runtime.Register ("setDataFields", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetDataFields_Ljava_util_List_Handler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetDataFields (global::System.Collections.Generic.IList<global::Java.Lang.Long> dataFields)
	{
		if (id_setDataFields_Ljava_util_List_ == IntPtr.Zero)
			id_setDataFields_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setDataFields", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;");
		// Converts the managed list to a Java list local reference. It stays valid through the
		// Java call and is then deleted in finally.
		IntPtr native_dataFields = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (dataFields);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_dataFields);
			global::AltBeaconOrg.BoundBeacon.Beacon.Builder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setDataFields_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataFields", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		} finally {
			JNIEnv.DeleteLocalRef (native_dataFields);
		}
	}

	static Delegate cb_setExtraDataFields_Ljava_util_List_;
#pragma warning disable 0169
	static Delegate GetSetExtraDataFields_Ljava_util_List_Handler ()
	{
		if (cb_setExtraDataFields_Ljava_util_List_ == null)
			cb_setExtraDataFields_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetExtraDataFields_Ljava_util_List_);
		return cb_setExtraDataFields_Ljava_util_List_;
	}

	static IntPtr n_SetExtraDataFields_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extraDataFields)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Same borrowing rule as for data fields: the incoming extra-data list reference is not
		// owned by this wrapper.
		global::System.Collections.Generic.IList<global::Java.Lang.Long> extraDataFields = global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (native_extraDataFields, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetExtraDataFields (extraDataFields));
		return __ret;
	}
#pragma warning restore 0169

	static IntPtr id_setExtraDataFields_Ljava_util_List_;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setExtraDataFields' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;']]"
	[global::Android.Runtime.Register ("setExtraDataFields", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetExtraDataFields_Ljava_util_List_Handler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetExtraDataFields (global::System.Collections.Generic.IList<global::Java.Lang.Long> extraDataFields)
	{
		if (id_setExtraDataFields_Ljava_util_List_ == IntPtr.Zero)
			id_setExtraDataFields_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setExtraDataFields", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;");
		// As in SetDataFields, the list handle exists only for the duration of this call and is
		// released in finally.
		IntPtr native_extraDataFields = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (extraDataFields);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_extraDataFields);
			global::AltBeaconOrg.BoundBeacon.Beacon.Builder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setExtraDataFields_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExtraDataFields", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		} finally {
			JNIEnv.DeleteLocalRef (native_extraDataFields);
		}
	}

	static Delegate cb_setId1_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetId1_Ljava_lang_String_Handler ()
	{
		if (cb_setId1_Ljava_lang_String_ == null)
			cb_setId1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetId1_Ljava_lang_String_);
		return cb_setId1_Ljava_lang_String_;
	}

	static IntPtr n_SetId1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id1String)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The Java identifier string is copied into a managed string before the managed SetId1
		// runs.
		string id1String = JNIEnv.GetString (native_id1String, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetId1 (id1String));
		return __ret;
	}
#pragma warning restore 0169

	static IntPtr id_setId1_Ljava_lang_String_;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setId1' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("setId1", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetId1_Ljava_lang_String_Handler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetId1 (string id1String)
	{
		if (id_setId1_Ljava_lang_String_ == IntPtr.Zero)
			id_setId1_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setId1", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;");
		// SetId1, SetId2 and SetId3 each build a temporary Java string from the managed text, pass
		// it in one JValue slot, and delete it after the call.
		IntPtr native_id1String = JNIEnv.NewString (id1String);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_id1String);
			global::AltBeaconOrg.BoundBeacon.Beacon.Builder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setId1_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setId1", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		} finally {
			JNIEnv.DeleteLocalRef (native_id1String);
		}
	}

	static Delegate cb_setId2_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetId2_Ljava_lang_String_Handler ()
	{
		if (cb_setId2_Ljava_lang_String_ == null)
			cb_setId2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetId2_Ljava_lang_String_);
		return cb_setId2_Ljava_lang_String_;
	}

	static IntPtr n_SetId2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id2String)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string id2String = JNIEnv.GetString (native_id2String, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetId2 (id2String));
		return __ret;
	}
#pragma warning restore 0169

	static IntPtr id_setId2_Ljava_lang_String_;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setId2' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("setId2", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetId2_Ljava_lang_String_Handler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetId2 (string id2String)
	{
		if (id_setId2_Ljava_lang_String_ == IntPtr.Zero)
			id_setId2_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setId2", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;");
		// Same temporary-string handling as SetId1, applied to the second identifier.
		IntPtr native_id2String = JNIEnv.NewString (id2String);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_id2String);
			global::AltBeaconOrg.BoundBeacon.Beacon.Builder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setId2_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setId2", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		} finally {
			JNIEnv.DeleteLocalRef (native_id2String);
		}
	}

	static Delegate cb_setId3_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetId3_Ljava_lang_String_Handler ()
	{
		if (cb_setId3_Ljava_lang_String_ == null)
			cb_setId3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetId3_Ljava_lang_String_);
		return cb_setId3_Ljava_lang_String_;
	}

	static IntPtr n_SetId3_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id3String)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string id3String = JNIEnv.GetString (native_id3String, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetId3 (id3String));
		return __ret;
	}
#pragma warning restore 0169

	static IntPtr id_setId3_Ljava_lang_String_;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setId3' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("setId3", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetId3_Ljava_lang_String_Handler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetId3 (string id3String)
	{
		if (id_setId3_Ljava_lang_String_ == IntPtr.Zero)
			id_setId3_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setId3", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;");
		// Same temporary-string handling as SetId1, applied to the third identifier.
		IntPtr native_id3String = JNIEnv.NewString (id3String);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_id3String);
			global::AltBeaconOrg.BoundBeacon.Beacon.Builder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setId3_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setId3", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		} finally {
			JNIEnv.DeleteLocalRef (native_id3String);
		}
	}

	static Delegate cb_setIdentifiers_Ljava_util_List_;
#pragma warning disable 0169
	static Delegate GetSetIdentifiers_Ljava_util_List_Handler ()
	{
		if (cb_setIdentifiers_Ljava_util_List_ == null)
			cb_setIdentifiers_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetIdentifiers_Ljava_util_List_);
		return cb_setIdentifiers_Ljava_util_List_;
	}

	static IntPtr n_SetIdentifiers_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_identifiers)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// JavaList<Identifier> wraps the borrowed Java list so the managed SetIdentifiers receives
		// a typed IList.
		global::System.Collections.Generic.IList<global::AltBeaconOrg.BoundBeacon.Identifier> identifiers = global::Android.Runtime.JavaList<global::AltBeaconOrg.BoundBeacon.Identifier>.FromJniHandle (native_identifiers, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetIdentifiers (identifiers));
		return __ret;
	}
#pragma warning restore 0169

	static IntPtr id_setIdentifiers_Ljava_util_List_;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setIdentifiers' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;org.altbeacon.beacon.Identifier&gt;']]"
	[global::Android.Runtime.Register ("setIdentifiers", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetIdentifiers_Ljava_util_List_Handler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetIdentifiers (global::System.Collections.Generic.IList<global::AltBeaconOrg.BoundBeacon.Identifier> identifiers)
	{
		if (id_setIdentifiers_Ljava_util_List_ == IntPtr.Zero)
			id_setIdentifiers_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setIdentifiers", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;");
		// The managed identifier list becomes a Java list local reference, deleted after the Java
		// call returns.
		IntPtr native_identifiers = global::Android.Runtime.JavaList<global::AltBeaconOrg.BoundBeacon.Identifier>.ToLocalJniHandle (identifiers);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_identifiers);
			global::AltBeaconOrg.BoundBeacon.Beacon.Builder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setIdentifiers_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIdentifiers", "(Ljava/util/List;)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		} finally {
			JNIEnv.DeleteLocalRef (native_identifiers);
		}
	}

	static Delegate cb_setManufacturer_I;
#pragma warning disable 0169
	static Delegate GetSetManufacturer_IHandler ()
	{
		if (cb_setManufacturer_I == null)
			cb_setManufacturer_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetManufacturer_I);
		return cb_setManufacturer_I;
	}

	static IntPtr n_SetManufacturer_I (IntPtr jnienv, IntPtr native__this, int manufacturer)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Forwards the int manufacturer value and returns the resulting builder to Java as a local
		// reference.
		return JNIEnv.ToLocalJniHandle (__this.SetManufacturer (manufacturer));
	}
#pragma warning restore 0169

	static IntPtr id_setManufacturer_I;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setManufacturer' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register ("setManufacturer", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetManufacturer_IHandler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetManufacturer (int manufacturer)
	{
		if (id_setManufacturer_I == IntPtr.Zero)
			id_setManufacturer_I = JNIEnv.GetMethodID (class_ref, "setManufacturer", "(I)Lorg/altbeacon/beacon/Beacon$Builder;");
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (manufacturer);
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setManufacturer_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setManufacturer", "(I)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	static Delegate cb_setMultiFrameBeacon_Z;
#pragma warning disable 0169
	static Delegate GetSetMultiFrameBeacon_ZHandler ()
	{
		if (cb_setMultiFrameBeacon_Z == null)
			cb_setMultiFrameBeacon_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetMultiFrameBeacon_Z);
		return cb_setMultiFrameBeacon_Z;
	}

	static IntPtr n_SetMultiFrameBeacon_Z (IntPtr jnienv, IntPtr native__this, bool multiFrameBeacon)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The bool arrives already converted from Java's boolean and is passed to the managed
		// SetMultiFrameBeacon.
		return JNIEnv.ToLocalJniHandle (__this.SetMultiFrameBeacon (multiFrameBeacon));
	}
#pragma warning restore 0169

	static IntPtr id_setMultiFrameBeacon_Z;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setMultiFrameBeacon' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[global::Android.Runtime.Register ("setMultiFrameBeacon", "(Z)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetMultiFrameBeacon_ZHandler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetMultiFrameBeacon (bool multiFrameBeacon)
	{
		if (id_setMultiFrameBeacon_Z == IntPtr.Zero)
			id_setMultiFrameBeacon_Z = JNIEnv.GetMethodID (class_ref, "setMultiFrameBeacon", "(Z)Lorg/altbeacon/beacon/Beacon$Builder;");
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (multiFrameBeacon);
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setMultiFrameBeacon_Z, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMultiFrameBeacon", "(Z)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	static Delegate cb_setParserIdentifier_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetParserIdentifier_Ljava_lang_String_Handler ()
	{
		if (cb_setParserIdentifier_Ljava_lang_String_ == null)
			cb_setParserIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetParserIdentifier_Ljava_lang_String_);
		return cb_setParserIdentifier_Ljava_lang_String_;
	}

	static IntPtr n_SetParserIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Copies the parser identifier string from the borrowed Java reference before calling the
		// managed setter.
		string id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
		IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetParserIdentifier (id));
		return __ret;
	}
#pragma warning restore 0169

	static IntPtr id_setParserIdentifier_Ljava_lang_String_;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setParserIdentifier' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("setParserIdentifier", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetParserIdentifier_Ljava_lang_String_Handler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetParserIdentifier (string id)
	{
		if (id_setParserIdentifier_Ljava_lang_String_ == IntPtr.Zero)
			id_setParserIdentifier_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setParserIdentifier", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;");
		// A temporary Java string carries the parser identifier into the call and is deleted in
		// finally.
		IntPtr native_id = JNIEnv.NewString (id);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_id);
			global::AltBeaconOrg.BoundBeacon.Beacon.Builder __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setParserIdentifier_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setParserIdentifier", "(Ljava/lang/String;)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		} finally {
			JNIEnv.DeleteLocalRef (native_id);
		}
	}

	/// <summary>
	/// This hides Beacon's cb_setRssi_I inside Builder. Builder's setRssi returns the builder
	/// ("(I)Lorg/altbeacon/beacon/Beacon$Builder;") instead of void, so the delegate type differs
	/// and the two caches must stay separate.
	/// </summary>
	static Delegate cb_setRssi_I;
#pragma warning disable 0169
	static Delegate GetSetRssi_IHandler ()
	{
		if (cb_setRssi_I == null)
			cb_setRssi_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetRssi_I);
		return cb_setRssi_I;
	}

	/// <summary>
	/// Returns the builder from the managed SetRssi as a local reference, so chained calls on the
	/// Java side keep working.
	/// </summary>
	static IntPtr n_SetRssi_I (IntPtr jnienv, IntPtr native__this, int rssi)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.SetRssi (rssi));
	}
#pragma warning restore 0169

	/// <summary>
	/// A separate ID cache from Beacon's id_setRssi_I, because this method belongs to
	/// Beacon$Builder and has a different signature.
	/// </summary>
	static IntPtr id_setRssi_I;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setRssi' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register ("setRssi", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetRssi_IHandler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetRssi (int rssi)
	{
		if (id_setRssi_I == IntPtr.Zero)
			id_setRssi_I = JNIEnv.GetMethodID (class_ref, "setRssi", "(I)Lorg/altbeacon/beacon/Beacon$Builder;");
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rssi);
			// The int RSSI value is passed directly, and the returned Builder reference is wrapped
			// for chaining.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setRssi_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRssi", "(I)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	static Delegate cb_setServiceUuid_I;
#pragma warning disable 0169
	static Delegate GetSetServiceUuid_IHandler ()
	{
		if (cb_setServiceUuid_I == null)
			cb_setServiceUuid_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetServiceUuid_I);
		return cb_setServiceUuid_I;
	}

	static IntPtr n_SetServiceUuid_I (IntPtr jnienv, IntPtr native__this, int serviceUuid)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Forwards the service UUID int and returns the builder handle to the Java caller.
		return JNIEnv.ToLocalJniHandle (__this.SetServiceUuid (serviceUuid));
	}
#pragma warning restore 0169

	static IntPtr id_setServiceUuid_I;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setServiceUuid' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register ("setServiceUuid", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetServiceUuid_IHandler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetServiceUuid (int serviceUuid)
	{
		if (id_setServiceUuid_I == IntPtr.Zero)
			id_setServiceUuid_I = JNIEnv.GetMethodID (class_ref, "setServiceUuid", "(I)Lorg/altbeacon/beacon/Beacon$Builder;");
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (serviceUuid);
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setServiceUuid_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setServiceUuid", "(I)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	static Delegate cb_setTxPower_I;
#pragma warning disable 0169
	static Delegate GetSetTxPower_IHandler ()
	{
		if (cb_setTxPower_I == null)
			cb_setTxPower_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetTxPower_I);
		return cb_setTxPower_I;
	}

	static IntPtr n_SetTxPower_I (IntPtr jnienv, IntPtr native__this, int txPower)
	{
		global::AltBeaconOrg.BoundBeacon.Beacon.Builder __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Forwards the tx power int and returns the builder handle to the Java caller.
		return JNIEnv.ToLocalJniHandle (__this.SetTxPower (txPower));
	}
#pragma warning restore 0169

	static IntPtr id_setTxPower_I;
	// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/class[@name='Beacon.Builder']/method[@name='setTxPower' and count(parameter)=1 and parameter[1][@type='int']]"
	[global::Android.Runtime.Register ("setTxPower", "(I)Lorg/altbeacon/beacon/Beacon$Builder;", "GetSetTxPower_IHandler")]
	public virtual unsafe global::AltBeaconOrg.BoundBeacon.Beacon.Builder SetTxPower (int txPower)
	{
		if (id_setTxPower_I == IntPtr.Zero)
			id_setTxPower_I = JNIEnv.GetMethodID (class_ref, "setTxPower", "(I)Lorg/altbeacon/beacon/Beacon$Builder;");
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (txPower);
			// Like the other int setters, SetTxPower needs no reference cleanup. Only the returned
			// Builder reference is managed, and GetObject takes it over.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setTxPower_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Beacon.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTxPower", "(I)Lorg/altbeacon/beacon/Beacon$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

		}
	}
}
