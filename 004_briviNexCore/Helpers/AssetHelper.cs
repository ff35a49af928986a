using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using briviNex.Resources;
using FFImageLoading.Work;
using Xamarin.Essentials;

namespace briviNex.Core.Helpers
{
    public static class AssetHelper
    {
        /// <summary>
        /// Reads a text file embedded in the shared resources assembly.
        /// </summary>
        public static string ReadSharedResourceFile(string resourceName)
        {
            var assembly = typeof(SharedResources).GetTypeInfo().Assembly;
            // resourceName must be the full manifest resource name. An unknown name gives a null
            // stream, and the StreamReader constructor then throws.
            using (var stream = assembly.GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Downloads an image into the app's image cache, unless it is there already, and hands back where it is kept.
        /// The file path is null when the image could not be fetched.
        /// </summary>
        public static void GetCachedFileFromUrl(string url, Action<ImageInformation, LoadingResult> callback)
        {
            // The work runs on a thread-pool thread. The callback is invoked there, not on the UI
            // thread, and exactly once.
            Task.Run(async () =>
            {
                var folder = Path.Combine(FileSystem.AppDataDirectory, "ImageCache");
                // The key is the SHA-256 of the URL as given, not the OnServer one, so a cached
                // file is reused whichever server is set. Its 64 hex characters are usable as a
                // file name.
                var key = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(url)));
                var path = Path.Combine(folder, key);
                var info = new ImageInformation { CacheKey = key, FilePath = path };
                var result = LoadingResult.DiskCache;
                try
                {
                    // An existing file is never refreshed; a cached image stays until the file is
                    // removed.
                    if (!File.Exists(path))
                    {
                        using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) })
                        {
                            var bytes = await client.GetByteArrayAsync(AppSettings.OnServer(url));
                            // The file is written only after the full body arrives, so a failed or
                            // timed-out fetch leaves no file behind.
                            Directory.CreateDirectory(folder);
                            File.WriteAllBytes(path, bytes);
                        }
                        result = LoadingResult.Internet;
                    }
                }
                catch (Exception)
                {
                    // The path is cleared so callers never read a file that was not written;
                    // CacheKey is kept.
                    info.FilePath = null;
                    result = LoadingResult.Failed;
                }
                callback(info, result);
            });
        }

        /// <summary>
        /// Gives an image file as a data URI that an HTML page can show inline; null when there is no file.
        /// </summary>
        public static string ConvertImageToJpegBase64(string filePath)
        {
            if (filePath == null || !File.Exists(filePath))
                return null;

            // The prefix is always JPEG; the file's bytes are not inspected.
            return "data:image/jpeg;base64," + Convert.ToBase64String(File.ReadAllBytes(filePath));
        }
    }
}
