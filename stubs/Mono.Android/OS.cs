// Stand-in for Mono.Android's Android.OS, Android.Views, Android.Graphics, Android.Net, Android.Webkit,
// Android.Media, Android.Locations and Android.Bluetooth: the build of a phone with no Bluetooth adapter and no
// GPS; a bundle keeps its strings; binders, handlers and parcels are empty peers.
using System;
using Android.Runtime;

namespace Android.OS
{
    public static class Build
    {
        public static string Manufacturer => "unknown";

        public static string Model => "console";

        public static class VERSION
        {
            public static string Release => "9";

            public static string Sdk => ((int)SdkInt).ToString();

            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }

    public enum BuildVersionCodes
    {
        O = 26,
        P = 28
    }

    public sealed class Bundle : Java.Lang.Object
    {
        readonly System.Collections.Generic.Dictionary<string, string> values = new System.Collections.Generic.Dictionary<string, string>();

        public void PutString(string key, string value) => values[key] = value;

        public string GetString(string key) => values.TryGetValue(key, out var value) ? value : null;
    }

    public interface IBinder : IJavaObject
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
        public Binder(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    public class Handler : Java.Lang.Object
    {
        public Handler(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    public sealed class Parcel : Java.Lang.Object
    {
    }

    [Flags]
    public enum ParcelableWriteFlags
    {
        None = 0
    }

    public interface IParcelable : IJavaObject
    {
        int DescribeContents();

        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : IJavaObject
    {
    }

    public class RemoteException : Java.Lang.Exception
    {
    }
}

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags
    {
        TranslucentStatus = 67108864,
        DrawsSystemBarBackgrounds = -2147483648
    }

    public class Window : Java.Lang.Object
    {
        public void AddFlags(WindowManagerFlags flags)
        {
        }

        public void ClearFlags(WindowManagerFlags flags)
        {
        }

        public void SetStatusBarColor(Android.Graphics.Color color)
        {
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        /// <summary>
        /// The string is ignored and the default Color comes back, unlike Android, which parses it
        /// and throws on a colour it cannot read.
        /// </summary>
        public static Color ParseColor(string colorString) => new Color();
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        string text;

        public static Uri Parse(string uriString) => new Uri { text = uriString };

        public override string ToString() => text;
    }
}

namespace Android.Webkit
{
    public class MimeTypeMap : Java.Lang.Object
    {
        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();

        public static string GetFileExtensionFromUrl(string url) => System.IO.Path.GetExtension(url).TrimStart('.');

        /// <summary>
        /// Always null, unlike Android, which gives the MIME type of a known extension, such as
        /// application/pdf for pdf.
        /// </summary>
        public string GetMimeTypeFromExtension(string extension) => null;
    }
}

namespace Android.Media
{
    public enum RingtoneType
    {
        Notification = 2
    }

    public class RingtoneManager : Java.Lang.Object
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/notification_sound");
    }
}

namespace Android.Locations
{
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";

        public bool IsProviderEnabled(string provider) => false;
    }
}

namespace Android.Bluetooth
{
    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        public static BluetoothAdapter DefaultAdapter => null;

        public bool IsEnabled => false;
    }

    public sealed class BluetoothDevice : Java.Lang.Object
    {
    }
}

namespace Android.Bluetooth.LE
{
    public enum AdvertiseFailure
    {
        DataTooLarge = 1
    }

    public sealed class AdvertiseSettings : Java.Lang.Object
    {
    }

    public sealed class ScanFilter : Java.Lang.Object
    {
    }

    public abstract class AdvertiseCallback : Java.Lang.Object
    {
        public virtual void OnStartSuccess(AdvertiseSettings settingsInEffect)
        {
        }

        public virtual void OnStartFailure([GeneratedEnum] AdvertiseFailure errorCode)
        {
        }
    }
}

// Imported by 003, which takes nothing from them.
namespace Android.Hardware
{
    public sealed class Camera : Java.Lang.Object
    {
    }
}

namespace Android.Util
{
    public sealed class Log
    {
    }
}

namespace Android.Widget
{
    public class Toast : Java.Lang.Object
    {
    }
}
