// Replacement for FFImageLoading's FFImageLoading.Work.ImageSource (not served here).
namespace FFImageLoading.Work
{
    /// <summary>
    /// Where an image path points to.
    /// </summary>
    public enum ImageSource
    {
        /// <summary>
        /// A URL downloaded through the configured HTTP client.
        /// </summary>
        Url,

        /// <summary>
        /// A manifest resource of a loaded assembly, written as <c>resource://Name</c> or <c>Name</c>.
        /// </summary>
        EmbeddedResource
    }
}
