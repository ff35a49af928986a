// Stand-in for Mono.Android's Android.Runtime (the JNI bridge to the Java VM): there is no Java VM here, so every
// JNIEnv call answers with an empty handle, zero, false or null, and Java collections come back null.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
            : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; set; }

        public string Connector { get; set; }

        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }

        public bool Conditional { get; set; }
    }

    /// <summary>
    /// Every constructor drops its argument, so a JValue carries nothing. The real struct holds the
    /// value that is passed to a Java call.
    /// </summary>
    public struct JValue
    {
        public JValue(bool value) { }

        public JValue(int value) { }

        public JValue(long value) { }

        public JValue(double value) { }

        public JValue(IntPtr value) { }

        public JValue(IJavaObject value) { }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Hands back the very delegate it was given. Mono.Android wraps it so that an exception
        /// thrown inside is handled by the runtime instead of escaping into native code.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static unsafe class JNIEnv
    {
        public static IntPtr FindClass(string classname) => IntPtr.Zero;

        /// <summary>
        /// Returns the cached handle as passed in and never writes to it, so a zero cache stays
        /// zero. The real call looks the class up when the cache is empty and stores a global
        /// reference there for later calls.
        /// </summary>
        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle) => cachedJniClassHandle;

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;

        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;

        public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => IntPtr.Zero;

        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) => IntPtr.Zero;

        public static IntPtr GetObjectClass(IntPtr jobject) => IntPtr.Zero;

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => false;

        public static string GetClassNameFromInstance(IntPtr jobject) => null;

        /// <summary>
        /// Builds the name from the type's full name alone, with each dot turned into a slash, and
        /// ignores any Register attribute. The real call takes the name from that attribute where a
        /// type has one.
        /// </summary>
        public static string GetJniName(Type type) => type.FullName.Replace('.', '/');

        public static IntPtr NewGlobalRef(IntPtr jobject) => IntPtr.Zero;

        public static void DeleteGlobalRef(IntPtr jobject) { }

        public static void DeleteLocalRef(IntPtr jobject) { }

        public static IntPtr ToLocalJniHandle(IJavaObject value) => IntPtr.Zero;

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters) => IntPtr.Zero;

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters) => IntPtr.Zero;

        public static IntPtr StartCreateInstance(IntPtr jniClass, IntPtr constructorId, JValue* constructorParameters) => IntPtr.Zero;

        public static IntPtr StartCreateInstance(IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters) => IntPtr.Zero;

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jniClass, IntPtr constructorId, JValue* constructorParameters) { }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters) { }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { }

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;

        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;

        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => 0;

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;

        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;

        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => false;

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => false;

        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => false;

        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => false;

        public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) => 0;

        public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;

        public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod) => 0;

        public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;

        public static sbyte CallByteMethod(IntPtr jobject, IntPtr jmethod) => 0;

        public static sbyte CallNonvirtualByteMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;

        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod) => false;

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { }

        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) => IntPtr.Zero;

        public static int GetIntField(IntPtr jobject, IntPtr jfieldID) => 0;

        public static long GetLongField(IntPtr jobject, IntPtr jfieldID) => 0;

        public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID) => false;

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => IntPtr.Zero;

        public static bool GetStaticBooleanField(IntPtr jclass, IntPtr jfieldID) => false;

        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) { }

        public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) { }

        public static void SetField(IntPtr jobject, IntPtr jfieldID, long val) { }

        public static void SetField(IntPtr jobject, IntPtr jfieldID, bool val) { }

        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val) { }

        public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, bool val) { }

        public static string GetString(IntPtr value, JniHandleOwnership transfer) => null;

        public static IntPtr NewString(string text) => IntPtr.Zero;

        public static IntPtr NewArray(byte[] array) => IntPtr.Zero;

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;

        public static void CopyArray(IntPtr src, byte[] dest) { }

        public static void CopyArray(byte[] src, IntPtr dest) { }
    }

    public class JavaList : Java.Lang.Object
    {
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;

        public static IntPtr ToLocalJniHandle(IList items) => IntPtr.Zero;
    }

    public class JavaList<T> : JavaList
    {
        public static new IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;

        public static IntPtr ToLocalJniHandle(IList<T> items) => IntPtr.Zero;
    }

    public class JavaSet : Java.Lang.Object
    {
        public static ICollection FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;

        public static IntPtr ToLocalJniHandle(ICollection items) => IntPtr.Zero;
    }

    public class JavaSet<T> : JavaSet
    {
        public static new ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;

        public static IntPtr ToLocalJniHandle(ICollection<T> items) => IntPtr.Zero;
    }

    public class JavaCollection<T> : Java.Lang.Object
    {
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;

        public static IntPtr ToLocalJniHandle(ICollection<T> items) => IntPtr.Zero;
    }

    public class JavaArray<T> : Java.Lang.Object
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;

        public static IntPtr ToLocalJniHandle(IList<T> value) => IntPtr.Zero;
    }
}

// Imported by the binding, which takes nothing from it.
namespace Java.Interop
{
    public sealed class JniPeerMembers
    {
    }
}
