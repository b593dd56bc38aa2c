// Replacement for FFImageLoading's FFImageLoading.Config.Configuration (not served here): the settings the app passes to ImageService.Initialize.
using System;
using System.Net.Http;
using FFImageLoading.Helpers;

namespace FFImageLoading.Config
{
    /// <summary>
    /// Settings of the image service: the HTTP client images are downloaded with, timeouts and cache duration.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// The client every image download goes through (with its handlers); a plain client when not set.
        /// </summary>
        public HttpClient HttpClient { get; set; }

        /// <summary>
        /// Receives debug messages (when <see cref="VerboseLogging"/> is on) and download errors.
        /// </summary>
        public IMiniLogger Logger { get; set; }

        /// <summary>
        /// How long a loaded image stays cached.
        /// </summary>
        public TimeSpan DiskCacheDuration { get; set; } = TimeSpan.FromDays(30);

        /// <summary>
        /// When on, a <c>Cache-Control: max-age</c> response header sets the cache duration of that image.
        /// </summary>
        public bool TryToReadDiskCacheDurationFromHttpHeaders { get; set; }

        /// <summary>
        /// Seconds to wait for the response headers of a download.
        /// </summary>
        public int HttpHeadersTimeout { get; set; } = 15;

        /// <summary>
        /// Seconds to wait for the body of a download.
        /// </summary>
        public int HttpReadTimeout { get; set; } = 30;

        public bool BitmapOptimizations { get; set; } = true;

        public bool ClearMemoryCacheOnOutOfMemory { get; set; } = true;

        public bool VerboseLogging { get; set; }
    }
}
