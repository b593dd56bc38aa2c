// Replacement for FFImageLoading's FFImageLoading.Cache.CacheType (not served here).
namespace FFImageLoading.Cache
{
    /// <summary>
    /// Which cache an invalidation applies to.
    /// </summary>
    public enum CacheType
    {
        Memory,
        Disk,
        All
    }
}
