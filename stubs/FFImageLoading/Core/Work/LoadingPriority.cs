// Replacement for FFImageLoading's FFImageLoading.Work.LoadingPriority (not served here).
namespace FFImageLoading.Work
{
    /// <summary>
    /// Priority of an image task.
    /// </summary>
    public enum LoadingPriority
    {
        Low,
        Normal,
        High
    }
}
