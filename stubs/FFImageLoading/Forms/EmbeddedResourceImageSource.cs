// Replacement for FFImageLoading's FFImageLoading.Forms.EmbeddedResourceImageSource (not served here).
using System.Reflection;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    /// <summary>
    /// A Forms image source naming a manifest resource of an assembly; <see cref="CachedImage"/> loads it.
    /// </summary>
    public class EmbeddedResourceImageSource : ImageSource
    {
        public EmbeddedResourceImageSource(string resourceName, Assembly assembly)
        {
            ResourceName = resourceName;
            Assembly = assembly;
        }

        public string ResourceName { get; }

        public Assembly Assembly { get; }

        public override bool IsEmpty => string.IsNullOrEmpty(ResourceName);
    }
}
