/*
 * Wraps the Java StartRMData object, which holds a region, a callback package name, two scan
 * periods and a background flag, so managed code can build it, read it and write it to a Parcel
 * through JNI. Each constructor first checks whether a Java object is already bound, and otherwise
 * passes its arguments to the matching Java constructor. Each property or method looks up its Java
 * method ID once, keeps it in a static field, and calls into Java. Each n_ callback lets Java
 * reach a managed override. The class handle in java_class_handle and the cached IDs are shared by
 * every instance.
 */
using System;
using Android.Runtime;
using Android.OS;
using AltBeaconOrg.BoundBeacon;
using Java.IO;
using Java.Lang;

namespace AltBeaconOrg.BoundBeacon.Service
{
	/// <summary>
	/// Binds this managed type to the Java class of that name, so instances map onto objects of
	/// that Java class rather than onto a separate Java wrapper type.
	/// </summary>
	[Register("org/altbeacon/beacon/service/StartRMData", DoNotGenerateAcw = true)]
	public class StartRMData : Java.Lang.Object, IParcelable, ISerializable
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/field[@name='CREATOR']"
		[Register("CREATOR")]
		public static IParcelableCreator Creator
		{
			// The static CREATOR field is read on every access, and only its field ID is cached;
			// the wrapper takes over the returned local reference, so no extra delete is needed
			// here.
			get
			{
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID(class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				IntPtr __ret = JNIEnv.GetStaticObjectField(class_ref, CREATOR_jfieldId);
				return GetObject<IParcelableCreator>(__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new object; transfer decides
		/// whether the wrapper takes over and later releases that reference.
		/// </summary>
		protected StartRMData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the method ID of the (long, long, boolean) Java constructor; it stays zero until
		/// the first construction of a plain StartRMData.
		/// </summary>
		static IntPtr id_ctor_JJZ;
		[Register(".ctor", "(JJZ)V", "")]
		public unsafe StartRMData(long scanPeriod, long betweenScanPeriod, bool backgroundFlag) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, so building
			// another one here would leave two Java objects for one managed object.
			if (Handle != IntPtr.Zero)
				return;

			try
			{
				// The argument order must match the "(JJZ)V" signature: scanPeriod and
				// betweenScanPeriod are Java longs (J), and backgroundFlag is a boolean (Z).
				JValue* __args = stackalloc JValue[3];
				__args[0] = new JValue(scanPeriod);
				__args[1] = new JValue(betweenScanPeriod);
				__args[2] = new JValue(backgroundFlag);
				// For a managed subclass the object is created from the runtime type, so the Java
				// object matches the subclass rather than plain StartRMData; this path uses only
				// the signature string and never touches the cached constructor ID.
				if (GetType() != typeof(StartRMData))
				{
					SetHandle(JNIEnv.StartCreateInstance(GetType(), "(JJZ)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance(Handle, "(JJZ)V", __args);
					return;
				}
				if (id_ctor_JJZ == IntPtr.Zero)
					id_ctor_JJZ = JNIEnv.GetMethodID(class_ref, "<init>", "(JJZ)V");
				// Creation runs in two steps: StartCreateInstance allocates the object and binds
				// Handle to this instance, and FinishCreateInstance then runs the Java constructor
				// with the same arguments.
				SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_JJZ, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_JJZ, __args);
			}
			finally
			{
			}
		}

		static IntPtr id_ctor_Lorg_altbeacon_beacon_Region_Ljava_lang_String_;
		[Register(".ctor", "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;)V", "")]
		public unsafe StartRMData(Region region, string callbackPackageName) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			// The string becomes a Java local reference here, before the try block, so the finally
			// block below can always release it.
			IntPtr __arg_1 = JNIEnv.NewString(callbackPackageName);

			try
			{
				JValue* __args = stackalloc JValue[2];
				__args[0] = new JValue(region);
				__args[1] = new JValue(__arg_1);
				if (GetType() != typeof(StartRMData))
				{
					SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance(Handle, "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;)V", __args);
					return;
				}
				if (id_ctor_Lorg_altbeacon_beacon_Region_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Lorg_altbeacon_beacon_Region_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;)V");
				SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Lorg_altbeacon_beacon_Region_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lorg_altbeacon_beacon_Region_Ljava_lang_String_, __args);
			}
			finally
			{
				// The local reference is released whether construction succeeded or threw; the
				// Java constructor has already received the string by then.
				JNIEnv.DeleteLocalRef(__arg_1);
			}
		}

		static IntPtr id_ctor_Lorg_altbeacon_beacon_Region_Ljava_lang_String_JJZ;
		[Register(".ctor", "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;JJZ)V", "")]
		public unsafe StartRMData(Region region, string callbackPackageName, long scanPeriod, long betweenScanPeriod, bool backgroundFlag) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			IntPtr __arg_1 = JNIEnv.NewString(callbackPackageName);

			try
			{
				// Five slots in the order region, callbackPackageName, scanPeriod,
				// betweenScanPeriod, backgroundFlag, which is the order the
				// "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;JJZ)V" signature expects.
				JValue* __args = stackalloc JValue[5];
				__args[0] = new JValue(region);
				__args[1] = new JValue(__arg_1);
				__args[2] = new JValue(scanPeriod);
				__args[3] = new JValue(betweenScanPeriod);
				__args[4] = new JValue(backgroundFlag);
				if (GetType() != typeof(StartRMData))
				{
					SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;JJZ)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance(Handle, "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;JJZ)V", __args);
					return;
				}
				if (id_ctor_Lorg_altbeacon_beacon_Region_Ljava_lang_String_JJZ == IntPtr.Zero)
					id_ctor_Lorg_altbeacon_beacon_Region_Ljava_lang_String_JJZ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lorg/altbeacon/beacon/Region;Ljava/lang/String;JJZ)V");
				SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Lorg_altbeacon_beacon_Region_Ljava_lang_String_JJZ, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lorg_altbeacon_beacon_Region_Ljava_lang_String_JJZ, __args);
			}
			finally
			{
				// Same cleanup as the two-argument constructor: only the string needs a local
				// reference of its own, and the longs and the boolean are passed by value.
				JNIEnv.DeleteLocalRef(__arg_1);
			}
		}

		static Delegate cb_getBackgroundFlag;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate Java calls for getBackgroundFlag once and reuses it afterwards; the
		/// same pattern repeats for every getter and method below.
		/// </summary>
		static Delegate GetGetBackgroundFlagHandler()
		{
			if (cb_getBackgroundFlag == null)
				cb_getBackgroundFlag = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_GetBackgroundFlag);
			return cb_getBackgroundFlag;
		}

		static bool n_GetBackgroundFlag(IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer finds the managed object for the Java reference without taking
			// ownership, since Java still owns that reference; the property call can then reach a
			// managed override.
			StartRMData __this = GetObject<StartRMData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundFlag;
		}
#pragma warning restore 0169

		static IntPtr id_getBackgroundFlag;
		public virtual bool BackgroundFlag
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getBackgroundFlag' and count(parameter)=0]"
			[Register("getBackgroundFlag", "()Z", "GetGetBackgroundFlagHandler")]
			get
			{
				if (id_getBackgroundFlag == IntPtr.Zero)
					id_getBackgroundFlag = JNIEnv.GetMethodID(class_ref, "getBackgroundFlag", "()Z");
				try
				{

					// When the runtime type is exactly StartRMData, a normal virtual call is made.
					// For a subclass, the Java method of StartRMData itself is called
					// non-virtually, so a base call from an override does not go back through Java
					// into that same override and loop. The non-virtual path looks up its method
					// ID on every call.
					if (GetType() == ThresholdType)
						return JNIEnv.CallBooleanMethod(Handle, id_getBackgroundFlag);
					else
						return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getBackgroundFlag", "()Z"));
				}
				finally
				{
				}
			}
		}

		static Delegate cb_getBetweenScanPeriod;
#pragma warning disable 0169
		static Delegate GetGetBetweenScanPeriodHandler()
		{
			if (cb_getBetweenScanPeriod == null)
				cb_getBetweenScanPeriod = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetBetweenScanPeriod);
			return cb_getBetweenScanPeriod;
		}

		static long n_GetBetweenScanPeriod(IntPtr jnienv, IntPtr native__this)
		{
			StartRMData __this = GetObject<StartRMData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BetweenScanPeriod;
		}
#pragma warning restore 0169

		static IntPtr id_getBetweenScanPeriod;
		public virtual long BetweenScanPeriod
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getBetweenScanPeriod' and count(parameter)=0]"
			[Register("getBetweenScanPeriod", "()J", "GetGetBetweenScanPeriodHandler")]
			get
			{
				if (id_getBetweenScanPeriod == IntPtr.Zero)
					id_getBetweenScanPeriod = JNIEnv.GetMethodID(class_ref, "getBetweenScanPeriod", "()J");
				try
				{

					if (GetType() == ThresholdType)
						return JNIEnv.CallLongMethod(Handle, id_getBetweenScanPeriod);
					else
						return JNIEnv.CallNonvirtualLongMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getBetweenScanPeriod", "()J"));
				}
				finally
				{
				}
			}
		}

		static Delegate cb_getCallbackPackageName;
#pragma warning disable 0169
		static Delegate GetGetCallbackPackageNameHandler()
		{
			if (cb_getCallbackPackageName == null)
				cb_getCallbackPackageName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCallbackPackageName);
			return cb_getCallbackPackageName;
		}

		static IntPtr n_GetCallbackPackageName(IntPtr jnienv, IntPtr native__this)
		{
			StartRMData __this = GetObject<StartRMData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a Java string back, so the managed result is turned into a new local
			// reference that is handed to the caller.
			return JNIEnv.NewString(__this.CallbackPackageName);
		}
#pragma warning restore 0169

		static IntPtr id_getCallbackPackageName;
		public virtual string CallbackPackageName
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getCallbackPackageName' and count(parameter)=0]"
			[Register("getCallbackPackageName", "()Ljava/lang/String;", "GetGetCallbackPackageNameHandler")]
			get
			{
				if (id_getCallbackPackageName == IntPtr.Zero)
					id_getCallbackPackageName = JNIEnv.GetMethodID(class_ref, "getCallbackPackageName", "()Ljava/lang/String;");
				try
				{

					if (GetType() == ThresholdType)
						return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getCallbackPackageName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getCallbackPackageName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
		}

		static Delegate cb_getRegionData;
#pragma warning disable 0169
		static Delegate GetGetRegionDataHandler()
		{
			if (cb_getRegionData == null)
				cb_getRegionData = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetRegionData);
			return cb_getRegionData;
		}

		static IntPtr n_GetRegionData(IntPtr jnienv, IntPtr native__this)
		{
			StartRMData __this = GetObject<StartRMData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a fresh local reference to the Region's Java object, which is the form a JNI
			// return value must take.
			return JNIEnv.ToLocalJniHandle(__this.RegionData);
		}
#pragma warning restore 0169

		static IntPtr id_getRegionData;
		public virtual Region RegionData
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getRegionData' and count(parameter)=0]"
			[Register("getRegionData", "()Lorg/altbeacon/beacon/Region;", "GetGetRegionDataHandler")]
			get
			{
				if (id_getRegionData == IntPtr.Zero)
					id_getRegionData = JNIEnv.GetMethodID(class_ref, "getRegionData", "()Lorg/altbeacon/beacon/Region;");
				try
				{

					if (GetType() == ThresholdType)
						return GetObject<Region>(JNIEnv.CallObjectMethod(Handle, id_getRegionData), JniHandleOwnership.TransferLocalRef);
					else
						return GetObject<Region>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getRegionData", "()Lorg/altbeacon/beacon/Region;")), JniHandleOwnership.TransferLocalRef);
				}
				finally
				{
				}
			}
		}

		static Delegate cb_getScanPeriod;
#pragma warning disable 0169
		static Delegate GetGetScanPeriodHandler()
		{
			if (cb_getScanPeriod == null)
				cb_getScanPeriod = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetScanPeriod);
			return cb_getScanPeriod;
		}

		static long n_GetScanPeriod(IntPtr jnienv, IntPtr native__this)
		{
			StartRMData __this = GetObject<StartRMData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ScanPeriod;
		}
#pragma warning restore 0169

		static IntPtr id_getScanPeriod;
		public virtual long ScanPeriod
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='getScanPeriod' and count(parameter)=0]"
			[Register("getScanPeriod", "()J", "GetGetScanPeriodHandler")]
			get
			{
				if (id_getScanPeriod == IntPtr.Zero)
					id_getScanPeriod = JNIEnv.GetMethodID(class_ref, "getScanPeriod", "()J");
				try
				{

					// Same dispatch as the other getters; the scan period value comes back from
					// Java as a long with no conversion.
					if (GetType() == ThresholdType)
						return JNIEnv.CallLongMethod(Handle, id_getScanPeriod);
					else
						return JNIEnv.CallNonvirtualLongMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getScanPeriod", "()J"));
				}
				finally
				{
				}
			}
		}

		static Delegate cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents(IntPtr jnienv, IntPtr native__this)
		{
			StartRMData __this = GetObject<StartRMData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the managed DescribeContents, so an override in a subclass answers the
			// Java caller.
			return __this.DescribeContents();
		}
#pragma warning restore 0169

		static IntPtr id_describeContents;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='describeContents' and count(parameter)=0]"
		[Register("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual int DescribeContents()
		{
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID(class_ref, "describeContents", "()I");
			try
			{

				// The int is whatever the Java describeContents returns; this wrapper adds no
				// logic of its own.
				if (GetType() == ThresholdType)
					return JNIEnv.CallIntMethod(Handle, id_describeContents);
				else
					return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "describeContents", "()I"));
			}
			finally
			{
			}
		}

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>)n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, IntPtr native__out, int native_flags)
		{
			StartRMData __this = GetObject<StartRMData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Parcel arrives as a raw reference and is wrapped without taking ownership,
			// because the Java caller still owns it.
			Android.OS.Parcel @out = global::Java.Lang.Object.GetObject<Android.OS.Parcel>(native__out, JniHandleOwnership.DoNotTransfer);
			// The raw int flags are cast straight to the enum, so bits with no named value are
			// kept as they are.
			Android.OS.ParcelableWriteFlags flags = (Android.OS.ParcelableWriteFlags)native_flags;
			__this.WriteToParcel(@out, flags);
		}
#pragma warning restore 0169

		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='StartRMData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel(Android.OS.Parcel @out, [global::Android.Runtime.GeneratedEnum] Android.OS.ParcelableWriteFlags flags)
		{
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID(class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			try
			{
				JValue* __args = stackalloc JValue[2];
				__args[0] = new JValue(@out);
				__args[1] = new JValue((int)flags);
				if (GetType() == ThresholdType)
					JNIEnv.CallVoidMethod(Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "writeToParcel", "(Landroid/os/Parcel;I)V"), __args);
			}
			finally
			{
			}
		}

		/// <summary>
		/// Holds the field ID of CREATOR; it is zero until the Creator getter first runs.
		/// </summary>
		static nint CREATOR_jfieldId;
		internal static IntPtr class_ref
		{
			// FindClass stores the class handle in java_class_handle on the first lookup and
			// returns that stored handle after that.
			get { return JNIEnv.FindClass("org/altbeacon/beacon/service/StartRMData", ref java_class_handle); }
		}

		/// <summary>
		/// Used with ThresholdType in the dispatch checks: it names the Java class whose own method
		/// is called for subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type compared against GetType() to choose between a virtual and a
		/// non-virtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType
		{
			get { return typeof(StartRMData); }
		}

		/// <summary>
		/// Backing store for class_ref; it is filled by FindClass and shared by all instances.
		/// </summary>
		internal static IntPtr java_class_handle;
	}
}
