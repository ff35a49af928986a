// Stand-in for FFImageLoading's Android renderer (FFImageLoading.Forms.Platform): its initialisation call; no image
// is drawn.
namespace FFImageLoading.Forms.Droid
{
    public class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}
