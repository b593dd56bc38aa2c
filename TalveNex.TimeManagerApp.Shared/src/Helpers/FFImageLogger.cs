/*
 * Routes the image loader's log calls to App Center: plain error messages become analytics events,
 * errors with an exception become tracked errors, and debug messages are dropped.
 */
using System;
using System.Collections.Generic;
using System.Net;
using FFImageLoading.Exceptions;
using FFImageLoading.Helpers;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace TalveNex.TimeManagerApp.Shared.Helpers
{
    internal sealed class FFImageLogger : IMiniLogger
    {
        #region Public Methods

        public void Debug(string message)
        {
        }

        public void Error(string errorMessage)
        {
            Analytics.TrackEvent("FFImageError", new Dictionary<string, string>()
            {
                { "ErrorMessage", errorMessage },
                { "ErrorSource", nameof(FFImageLogger)}
            });
        }

        public void Error(string errorMessage, Exception ex)
        {
            // Download failures with HTTP 404 return early, so missing images produce no error
            // reports; every other exception is tracked.
            if (ex is DownloadHttpStatusCodeException httpEx && httpEx.HttpStatusCode == HttpStatusCode.NotFound)
                return;

            Crashes.TrackError(ex, new Dictionary<string, string>()
            {
                { "ErrorMessage", errorMessage },
                { "ErrorSource", nameof(FFImageLogger) }
            });
        }
        #endregion

    }
}
