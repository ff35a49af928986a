// Stand-in for FFImageLoading (the image loader and its on-device cache): there is no image pipeline here.
using System.Threading.Tasks;

namespace FFImageLoading
{
    public interface IImageService
    {
        void SetExitTasksEarly(bool exitTasksEarly);
        Task InvalidateCacheEntryAsync(string key, Cache.CacheType cacheType, bool removeSimilar = false);
    }

    public class ImageService : IImageService
    {
        public static IImageService Instance { get; } = new ImageService();

        public bool ExitTasksEarly { get; private set; }

        public void SetExitTasksEarly(bool exitTasksEarly) => ExitTasksEarly = exitTasksEarly;

        /// <summary>
        /// Completes at once and removes nothing, since this stub keeps no image cache.
        /// FFImageLoading removes the key from the memory cache, the disk cache or both.
        /// </summary>
        public Task InvalidateCacheEntryAsync(string key, Cache.CacheType cacheType, bool removeSimilar = false) => Task.CompletedTask;
    }
}

namespace FFImageLoading.Work
{
    public enum LoadingResult
    {
        Failed,
        Canceled,
        MemoryCache,
        DiskCache,
        Internet,
        Disk,
        CompiledResource,
        ApplicationBundle,
        Stream,
        EmbeddedResource
    }

    public class ImageInformation
    {
        public int OriginalWidth { get; set; }
        public int OriginalHeight { get; set; }
        public string FilePath { get; set; }
        public string CacheKey { get; set; }
    }
}

namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Memory,
        Disk,
        All
    }
}

namespace FFImageLoading.Args
{
    using FFImageLoading.Work;

    public class SuccessEventArgs : System.EventArgs
    {
        public SuccessEventArgs(ImageInformation imageInformation)
        {
            ImageInformation = imageInformation;
        }

        public ImageInformation ImageInformation { get; }
    }
}
