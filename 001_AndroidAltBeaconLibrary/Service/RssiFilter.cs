/*
 * Declares IRssiFilter, the managed form of a Java interface with addMeasurement, calculateRssi
 * and noMeasurementsAvailable, and IRssiFilterInvoker, which lets managed code call those methods
 * on any Java object implementing that interface. The invoker checks the handle's class before the
 * base constructor runs and keeps a global reference to the object's runtime class. It looks up
 * each method ID on that class the first time the method is used and stores it per instance.
 * Managed implementations are reached from Java through the handler delegates named in the
 * interface's Register attributes, whose n_ trampolines find the managed object and forward the
 * call.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
namespace AltBeaconOrg.BoundBeacon.Service
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.service']/interface[@name='RssiFilter']"
    [Register("org/altbeacon/beacon/service/RssiFilter", "", "AltBeaconOrg.BoundBeacon.Service.IRssiFilterInvoker")]
    public interface IRssiFilter : IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/interface[@name='RssiFilter']/method[@name='addMeasurement' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
        [Register("addMeasurement", "(Ljava/lang/Integer;)V", "GetAddMeasurement_Ljava_lang_Integer_Handler:AltBeaconOrg.BoundBeacon.Service.IRssiFilterInvoker, AndroidAltBeaconLibrary")]
        void AddMeasurement(Integer p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/interface[@name='RssiFilter']/method[@name='calculateRssi' and count(parameter)=0]"
        [Register("calculateRssi", "()D", "GetCalculateRssiHandler:AltBeaconOrg.BoundBeacon.Service.IRssiFilterInvoker, AndroidAltBeaconLibrary")]
        double CalculateRssi();

        // Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service']/interface[@name='RssiFilter']/method[@name='noMeasurementsAvailable' and count(parameter)=0]"
        [Register("noMeasurementsAvailable", "()Z", "GetNoMeasurementsAvailableHandler:AltBeaconOrg.BoundBeacon.Service.IRssiFilterInvoker, AndroidAltBeaconLibrary")]
        bool NoMeasurementsAvailable();

    }

    /// <summary>
    /// Managed proxy over a Java object that implements RssiFilter; each call goes straight through
    /// JNI to the Java implementation.
    /// </summary>
    [global::Android.Runtime.Register("org/altbeacon/beacon/service/RssiFilter", DoNotGenerateAcw = true)]
    internal class IRssiFilterInvoker : Java.Lang.Object, IRssiFilter
    {

        /// <summary>
        /// Global reference to the concrete runtime class of the wrapped object, not the interface;
        /// the method IDs below are looked up on it, so they are instance fields rather than
        /// statics.
        /// </summary>
        IntPtr class_ref;

        public static new IRssiFilter GetObject(IntPtr handle, JniHandleOwnership transfer)

        {
            return Java.Lang.Object.GetObject<IRssiFilter>(handle, transfer);
        }
        /// <summary>
        /// Runs before the base constructor, so a handle whose object does not implement RssiFilter
        /// throws InvalidCastException naming its actual Java class, and no wrapper is built.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "org.altbeacon.beacon.service.RssiFilter"));
            return handle;
        }

        /// <summary>
        /// Releases the global class reference before base disposal; zeroing the field stops a
        /// second Dispose from deleting the same reference again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IRssiFilterInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame, so it is promoted to a global reference for the invoker's lifetime and the
            // local one is deleted.
            IntPtr class_ref = JNIEnv.GetObjectClass(Handle);
            this.class_ref = JNIEnv.NewGlobalRef(class_ref);
            JNIEnv.DeleteLocalRef(class_ref);
        }

        /// <summary>
        /// Class handle of the interface itself, used only by Validate's instance check.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("org/altbeacon/beacon/service/RssiFilter");

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(IRssiFilterInvoker); }
        }

        /// <summary>
        /// Delegate through which Java reaches a managed implementation of addMeasurement; built
        /// once, on first request.
        /// </summary>
        static Delegate cb_addMeasurement_Ljava_lang_Integer_;
#pragma warning disable 0169
        static Delegate GetAddMeasurement_Ljava_lang_Integer_Handler()
        {
            if (cb_addMeasurement_Ljava_lang_Integer_ == null)
                cb_addMeasurement_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AddMeasurement_Ljava_lang_Integer_);
            return cb_addMeasurement_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Looks up the managed implementation and the Integer wrapper without taking ownership,
        /// then forwards the measurement.
        /// </summary>
        private static void n_AddMeasurement_Ljava_lang_Integer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::AltBeaconOrg.BoundBeacon.Service.IRssiFilter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.IRssiFilter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Integer p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddMeasurement(p0);
        }
#pragma warning restore 0169

        IntPtr id_addMeasurement_Ljava_lang_Integer_;
        /// <summary>
        /// The invoker has no subclasses to steer around, so the call is always virtual; p0 is
        /// passed by its existing handle.
        /// </summary>
        public unsafe void AddMeasurement(Integer p0)
        {
            if (id_addMeasurement_Ljava_lang_Integer_ == IntPtr.Zero)
                id_addMeasurement_Ljava_lang_Integer_ = JNIEnv.GetMethodID(class_ref, "addMeasurement", "(Ljava/lang/Integer;)V");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_addMeasurement_Ljava_lang_Integer_, __args);
        }

        static Delegate cb_calculateRssi;
#pragma warning disable 0169
        static Delegate GetCalculateRssiHandler()
        {
            if (cb_calculateRssi == null)
                cb_calculateRssi = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, double>)n_CalculateRssi);
            return cb_calculateRssi;
        }

        /// <summary>
        /// Forwards a Java calculateRssi call to the managed implementation and returns its double
        /// unchanged.
        /// </summary>
        private static double n_CalculateRssi(IntPtr jnienv, IntPtr native__this)
        {
            global::AltBeaconOrg.BoundBeacon.Service.IRssiFilter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.IRssiFilter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CalculateRssi();
        }
#pragma warning restore 0169

        IntPtr id_calculateRssi;
        /// <summary>
        /// The method ID is fetched from this object's runtime class on the first call and reused
        /// by this instance.
        /// </summary>
        public double CalculateRssi()
        {
            if (id_calculateRssi == IntPtr.Zero)
                id_calculateRssi = JNIEnv.GetMethodID(class_ref, "calculateRssi", "()D");

            return JNIEnv.CallDoubleMethod(((global::Java.Lang.Object)this).Handle, id_calculateRssi);
        }

        static Delegate cb_noMeasurementsAvailable;
#pragma warning disable 0169
        static Delegate GetNoMeasurementsAvailableHandler()
        {
            if (cb_noMeasurementsAvailable == null)
                cb_noMeasurementsAvailable = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_NoMeasurementsAvailable);
            return cb_noMeasurementsAvailable;
        }

        /// <summary>
        /// Forwards a Java noMeasurementsAvailable call to the managed implementation and returns
        /// its bool as the Java "Z" result.
        /// </summary>
        private static bool n_NoMeasurementsAvailable(IntPtr jnienv, IntPtr native__this)
        {
            global::AltBeaconOrg.BoundBeacon.Service.IRssiFilter __this = global::Java.Lang.Object.GetObject<global::AltBeaconOrg.BoundBeacon.Service.IRssiFilter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.NoMeasurementsAvailable();
        }
#pragma warning restore 0169

        IntPtr id_noMeasurementsAvailable;
        /// <summary>
        /// Same lazy per-instance ID lookup as the other invoker methods, followed by a virtual
        /// boolean call on the wrapped object.
        /// </summary>
        public bool NoMeasurementsAvailable()
        {
            if (id_noMeasurementsAvailable == IntPtr.Zero)
                id_noMeasurementsAvailable = JNIEnv.GetMethodID(class_ref, "noMeasurementsAvailable", "()Z");
            return JNIEnv.CallBooleanMethod(((global::Java.Lang.Object)this).Handle, id_noMeasurementsAvailable);
        }

    }

}
