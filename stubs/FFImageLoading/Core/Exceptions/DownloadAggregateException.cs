// Replacement for FFImageLoading's FFImageLoading.Exceptions.DownloadAggregateException (not served here).
using System;
using System.Collections.Generic;

namespace FFImageLoading.Exceptions
{
    /// <summary>
    /// Every attempt of a retried image download failed; holds the error of each attempt, first attempt first.
    /// </summary>
    public class DownloadAggregateException : AggregateException
    {
        public DownloadAggregateException(IEnumerable<Exception> innerExceptions)
            : base("Image download failed on every attempt", innerExceptions)
        {
        }
    }
}
