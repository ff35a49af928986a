/*
 * Wraps the Java class org.altbeacon.beacon.service.Callback so managed code can construct it from
 * a package name, read its Intent and invoke call, while managed subclasses can override those
 * members and be reached from Java. Each outgoing call resolves the Java class and method ID
 * lazily and caches them in static fields. It then chooses a virtual or nonvirtual JNI call by
 * comparing the runtime type with ThresholdType. Incoming calls run the other way: a handler
 * method lazily builds a delegate around a static n_ trampoline, which finds the managed peer for
 * the Java handle, converts the arguments and calls the virtual member.
 */
using System;
using JavaObject = Java.Lang.Object;
using Android.Runtime;
using Android.Content;
using Android.OS;
namespace AltBeaconOrg.BoundBeacon.Service
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Callback']"
	[global::Android.Runtime.Register ("org/altbeacon/beacon/service/Callback", DoNotGenerateAcw=true)]
	public class Callback : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Cache for the Java class handle; the first read of class_ref fills it through FindClass
		/// and later reads reuse it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("org/altbeacon/beacon/service/Callback", ref java_class_handle); 
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// binds; the members below compare GetType() with ThresholdType to tell a plain Callback
		/// from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Callback); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// this wrapper takes over the JNI reference it is given.
		/// </summary>
		protected Callback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Callback']/constructor[@name='Callback' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Callback (string intentPackageName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this peer, for example
			// when Java constructed it, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed string becomes a JNI local reference that must stay alive through both
			// create calls; the finally below deletes it even if construction throws.
			IntPtr native_intentPackageName = JNIEnv.NewString (intentPackageName);
			const string __id = "(Ljava/lang/String;)V";
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_intentPackageName);
				// For a managed subclass the instance is created from the subclass type, so the
				// Java object is of the subclass's own Java class and its overrides are reachable
				// from Java; a plain Callback uses the cached <init> method ID on class_ref
				// instead.
				if (((object) this).GetType () != typeof (Callback)) {
					SetHandle (
							JNIEnv.StartCreateInstance (((object) this).GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
				} else {
					// The constructor method ID is looked up on the first construction and kept in
					// a static for every later one.
					if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
						id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
				}
			} finally {
				JNIEnv.DeleteLocalRef (native_intentPackageName);
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getIntent, built on first request by
		/// GetGetIntentHandler, the handler named in the Register attribute on the Intent getter.
		/// </summary>
		static Delegate cb_getIntent;
#pragma warning disable 0169
		static Delegate GetGetIntentHandler ()
		{
			if (cb_getIntent == null)
				cb_getIntent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIntent);
			return cb_getIntent;
		}

		/// <summary>
		/// Runs when Java calls getIntent on an object with a managed peer; it finds the peer
		/// without taking over the reference and returns the Intent to Java as a new local
		/// reference.
		/// </summary>
		private static IntPtr n_GetIntent (IntPtr jnienv, IntPtr native__this)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Callback __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Intent);
		}
#pragma warning restore 0169

		static IntPtr id_getIntent;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Callback']/method[@name='getIntent' and count(parameter)=0]"
		public virtual unsafe global::Android.Content.Intent Intent {
			[Register ("getIntent", "()Landroid/content/Intent;", "GetGetIntentHandler")]
			get {
				if (id_getIntent == IntPtr.Zero)
					id_getIntent = JNIEnv.GetMethodID (class_ref, "getIntent", "()Landroid/content/Intent;");
				try {

					// A plain Callback is called virtually. A subclass is called nonvirtually on
					// ThresholdClass so the Java implementation runs; a virtual call would
					// dispatch back into the managed override and could recurse if that override
					// calls base. The nonvirtual path looks up its method ID on every call.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getIntent), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIntent", "()Landroid/content/Intent;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate that carries Java calls of call into a managed override, created lazily by the
		/// handler below.
		/// </summary>
		static Delegate cb_call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Parcelable_;
#pragma warning disable 0169
		static Delegate GetCall_Landroid_content_Context_Ljava_lang_String_Landroid_os_Parcelable_Handler ()
		{
			if (cb_call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Parcelable_ == null)
				cb_call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Parcelable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Parcelable_);
			return cb_call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Parcelable_;
		}

		/// <summary>
		/// Converts each JNI argument to its managed wrapper or string without taking ownership,
		/// since Java still owns those references, then hands the override's bool back to Java.
		/// </summary>
		private static bool n_Call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Parcelable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_dataName, IntPtr native_data)
		{
			global::AltBeaconOrg.BoundBeacon.Service.Callback __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			string dataName = JNIEnv.GetString (native_dataName, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IParcelable data = global::Java.Lang.Object.GetObject<global::Android.OS.IParcelable> (native_data, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Call (context, dataName, data);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Parcelable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/class[@name='Callback']/method[@name='call' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.os.Parcelable']]"
		[Register ("call", "(Landroid/content/Context;Ljava/lang/String;Landroid/os/Parcelable;)Z", "GetCall_Landroid_content_Context_Ljava_lang_String_Landroid_os_Parcelable_Handler")]
		public virtual unsafe bool Call (global::Android.Content.Context context, string dataName, global::Android.OS.IParcelable data)
		{
			if (id_call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Parcelable_ == IntPtr.Zero)
				id_call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Parcelable_ = JNIEnv.GetMethodID (class_ref, "call", "(Landroid/content/Context;Ljava/lang/String;Landroid/os/Parcelable;)Z");
			// Only dataName needs a new JNI reference; context and data are passed through their
			// existing handles. The string reference is released in finally on every outcome.
			IntPtr native_dataName = JNIEnv.NewString (dataName);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (context);
				__args [1] = new JValue (native_dataName);
				__args [2] = new JValue (data);
				bool __rm;
				// Same virtual or nonvirtual choice as the Intent getter; the "Z" return in the
				// signature maps to the bool returned here.
				if (((object) this).GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_call_Landroid_content_Context_Ljava_lang_String_Landroid_os_Parcelable_, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "call", "(Landroid/content/Context;Ljava/lang/String;Landroid/os/Parcelable;)Z"), __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_dataName);
			}
		}

	}
}
