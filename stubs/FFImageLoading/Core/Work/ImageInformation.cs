// Replacement for FFImageLoading's FFImageLoading.Work.ImageInformation (not served here).
namespace FFImageLoading.Work
{
    /// <summary>
    /// Describes a loaded image.
    /// </summary>
    public class ImageInformation
    {
        internal ImageInformation(string path, int size)
        {
            Path = path;
            CacheKey = path;
            Size = size;
        }

        public string Path { get; }

        public string CacheKey { get; }

        /// <summary>
        /// Size of the image data in bytes.
        /// </summary>
        public int Size { get; }
    }
}
