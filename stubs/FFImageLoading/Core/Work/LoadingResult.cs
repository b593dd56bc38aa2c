// Replacement for FFImageLoading's FFImageLoading.Work.LoadingResult (not served here).
namespace FFImageLoading.Work
{
    /// <summary>
    /// Where a loaded image came from.
    /// </summary>
    public enum LoadingResult
    {
        MemoryCache,
        Internet,
        EmbeddedResource
    }
}
