/*
 * Opens a local file in another app. It builds a content URI for the path through a FileProvider
 * and guesses the MIME type from the extension. It then grants read access to every app that can
 * view the file, starts a view intent, and shows an alert if no app can handle it.
 */
using Android.Content;
using Android.Content.PM;
using Android.OS;
using briviNex.Core.Interfaces;
using System;
using Android.Webkit;
using Android.App;
using Android.Support.V4.Content;
using Java.IO;
using Xamarin.Forms;
using File = System.IO.File;

[assembly: Xamarin.Forms.Dependency(typeof(briviNex.Droid.Helpers.FileHelper))]

namespace briviNex.Droid.Helpers
{
    public class FileHelper : IFileHelper
    {
        public void OpenFile(string path)
        {
            var packageName = "uk.ac.melvorix.brivinex.fileprovider";
            var mimeType = MimeTypeMap.Singleton.GetMimeTypeFromExtension(MimeTypeMap.GetFileExtensionFromUrl(path.ToLower()));
            if (mimeType == null)
                mimeType = "*/*";

            Java.IO.File file = new Java.IO.File(path);
            // The authority string must match a FileProvider declared for this app, or
            // GetUriForFile throws.
            var photoUri = FileProvider.GetUriForFile(Forms.Context, packageName, file);

            Intent intent = new Intent(Intent.ActionView);
            intent.SetDataAndType(photoUri, mimeType);
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            intent.AddFlags(ActivityFlags.NoHistory | ActivityFlags.NewTask);

            var resInfoList = Forms.Context.PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);

            // Grants read permission explicitly to each matching app's package, in addition to the
            // flag already on the intent.
            foreach (var resolveInfo in resInfoList)
            {
                var packageNameTemp = resolveInfo.ActivityInfo.PackageName;
                Forms.Context.GrantUriPermission(packageNameTemp, photoUri, ActivityFlags.GrantPrefixUriPermission | ActivityFlags.GrantReadUriPermission);
            }

            try
            {
                Forms.Context.StartActivity(intent);
            }
            catch (Exception)
            {
                var alert = new AlertDialog.Builder(Forms.Context);

                alert.SetMessage("Sorry, you do not have any apps that are able to handle this file type.");
                alert.SetNeutralButton("OK", (o, e) => { return; });
                Dialog d = alert.Create();
                d.Show();
            }
        }
    }
}
