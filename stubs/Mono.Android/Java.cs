// Stand-in for Mono.Android's Java.* bindings (java.lang, java.io, java.util): C# peers with no Java object behind
// them; a peer made from a handle keeps it, and a peer asked for by an empty handle is null; a method found by
// reflection calls the peer's binding of it.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject
    {
        IntPtr handle;

        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            this.handle = handle;
        }

        public IntPtr Handle => handle;

        public Class Class => Class.FromType(GetType());

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => typeof(Object);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            handle = IntPtr.Zero;
        }
    }

    public interface IComparable : IJavaObject
    {
        int CompareTo(Object o);
    }

    public sealed class Class : Object
    {
        Class(Type type)
        {
            Type = type;
        }

        internal Type Type { get; }

        public static Class FromType(Type type) => new Class(type);

        public Reflect.Method GetMethod(string name, params Class[] parameterTypes) => new Reflect.Method(Type, name);
    }

    public sealed class String : Object
    {
        readonly string value;

        public String(string value)
        {
            this.value = value;
        }

        public override string ToString() => value;
    }

    public sealed class Long : Object
    {
        public Long(long value)
        {
        }
    }

    public sealed class Integer : Object
    {
    }

    public sealed class Double : Object
    {
    }

    public sealed class Boolean : Object
    {
    }

    public class Throwable : System.Exception, IJavaObject
    {
        public IntPtr Handle => IntPtr.Zero;

        public void PrintStackTrace() => Console.Error.WriteLine(this);

        public void Dispose()
        {
        }
    }

    public class Exception : Throwable
    {
    }

    public class Error : Throwable
    {
    }

    public class NoSuchMethodError : Error
    {
    }
}

namespace Java.Lang.Reflect
{
    public sealed class Method : Java.Lang.Object
    {
        readonly Type type;
        readonly string name;

        internal Method(Type type, string name)
        {
            this.type = type;
            this.name = name;
        }

        /// <summary>Calls the method through the peer's binding of it: a getter getX is the property X; a string comes back as a Java string.</summary>
        public Java.Lang.Object Invoke(Java.Lang.Object receiver, params Java.Lang.Object[] args)
        {
            var value = type.GetProperty(name.Substring(3)).GetValue(receiver);
            return value as Java.Lang.Object ?? new Java.Lang.String((string)value);
        }
    }
}

namespace Java.IO
{
    public interface ISerializable : IJavaObject
    {
    }

    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            Path = pathname;
        }

        public string Path { get; }
    }
}

namespace Java.Util
{
    public class Date : Java.Lang.Object
    {
    }

    public sealed class UUID : Java.Lang.Object
    {
    }
}

// Imported by 003, which takes nothing from it.
namespace Java.Security
{
    public abstract class MessageDigest : Java.Lang.Object
    {
    }
}
