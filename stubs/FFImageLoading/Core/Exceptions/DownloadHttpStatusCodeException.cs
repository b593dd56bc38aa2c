// Replacement for FFImageLoading's FFImageLoading.Exceptions.DownloadHttpStatusCodeException (not served here).
using System;
using System.Net;

namespace FFImageLoading.Exceptions
{
    /// <summary>
    /// An image download answered with a non-success status. The message is the status name (e.g. <c>NotFound</c>).
    /// </summary>
    public class DownloadHttpStatusCodeException : Exception
    {
        public DownloadHttpStatusCodeException(HttpStatusCode httpStatusCode)
            : base(httpStatusCode.ToString())
        {
            HttpStatusCode = httpStatusCode;
        }

        public HttpStatusCode HttpStatusCode { get; }
    }
}
