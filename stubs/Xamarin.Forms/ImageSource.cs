// Stand-in for Xamarin.Forms' image sources: they say where an image comes from; nothing draws them.
using System;
using System.IO;
using System.Reflection;

namespace Xamarin.Forms
{
    public abstract class ImageSource : Element
    {
        public static ImageSource FromUri(Uri uri) => new UriImageSource { Uri = uri };

        public static ImageSource FromFile(string file) => new FileImageSource { File = file };

        public static ImageSource FromResource(string resource, Assembly sourceAssembly)
            => new StreamImageSource { Stream = token => System.Threading.Tasks.Task.FromResult(sourceAssembly.GetManifestResourceStream(resource)), Resource = resource };

        public static implicit operator ImageSource(string source)
            => Uri.TryCreate(source, UriKind.Absolute, out var uri) && uri.Scheme != "file" ? FromUri(uri) : FromFile(source);
    }

    public class UriImageSource : ImageSource
    {
        /// <summary>
        /// Only holds the address here; Xamarin.Forms' UriImageSource also downloads and caches the
        /// image, with CachingEnabled and CacheValidity.
        /// </summary>
        public Uri Uri { get; set; }

        public override string ToString() => Uri?.ToString();
    }

    public class FileImageSource : ImageSource
    {
        public string File { get; set; }

        public override string ToString() => File;
    }

    public class StreamImageSource : ImageSource
    {
        public Func<System.Threading.CancellationToken, System.Threading.Tasks.Task<Stream>> Stream { get; set; }

        internal string Resource { get; set; }

        public override string ToString() => Resource;
    }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture);
    }
}
