// Stands in for FFImageLoading.Forms' Android renderer: Init turns the image loader on for the
// app's cached images (fast renderers or not).
namespace FFImageLoading.Forms.Platform
{
    public class CachedImageRenderer
    {
        public static bool Initialized { get; private set; }
        public static bool? EnableFastRenderer { get; private set; }

        public static void Init(bool? enableFastRenderer)
        {
            EnableFastRenderer = enableFastRenderer;
            Initialized = true;
        }
    }
}
