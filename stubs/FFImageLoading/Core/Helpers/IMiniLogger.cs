// Replacement for FFImageLoading's FFImageLoading.Helpers.IMiniLogger (not served here).
using System;

namespace FFImageLoading.Helpers
{
    /// <summary>
    /// Logger the image service writes its messages and errors to.
    /// </summary>
    public interface IMiniLogger
    {
        void Debug(string message);

        void Error(string errorMessage);

        void Error(string errorMessage, Exception ex);
    }
}
