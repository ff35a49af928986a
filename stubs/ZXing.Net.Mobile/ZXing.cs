// Stand-in for ZXing.Net.Mobile's Android side (ZXing.Net.Mobile and ZXing.Net.Mobile.Forms): the scanner's
// set-up and its permission hand-off, which have nothing to do here (the scanner view is in Forms.cs).
namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static void Init()
        {
        }
    }
}

namespace ZXing.Net.Mobile.Android
{
    public static class PermissionsHandler
    {
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults)
        {
        }
    }
}
