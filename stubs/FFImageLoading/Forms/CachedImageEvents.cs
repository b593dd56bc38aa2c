// Replacement for FFImageLoading's FFImageLoading.Forms.CachedImageEvents (not served here).
using System;

namespace FFImageLoading.Forms
{
    /// <summary>
    /// Event arguments of <see cref="CachedImage"/>.
    /// </summary>
    public static class CachedImageEvents
    {
        /// <summary>
        /// Passed to <see cref="CachedImage.ErrorCommand"/> when the image could not be loaded.
        /// </summary>
        public class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(Exception exception)
            {
                Exception = exception;
            }

            public Exception Exception { get; }
        }
    }
}
