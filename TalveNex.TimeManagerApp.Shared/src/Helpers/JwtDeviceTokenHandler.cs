using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace TalveNex.TimeManagerApp.Shared.Helpers
{
    /// <summary>
    /// Adds the stored device token as a custom header to every request except the token request
    /// and token validation calls.
    /// </summary>
    internal class JwtDeviceTokenHandler : DelegatingHandler
    {
        public const string TokenParameterName = "X-TALVENEX-DEV-TOKEN";
        private readonly bool LogAppServiceHeaders = false;
        /// <summary>
        /// Compared exactly against the path from the "api/" or "tables/" segment onward; casing
        /// must match and the query string is not part of the path.
        /// </summary>
        private readonly string[] _excludedPaths = new string[] { "api/Device/RequestToken", "api/Device/ValidateToken" };

        public JwtDeviceTokenHandler() { }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (InnerHandler == null) return null;
            if (ExcludeApiRequest(request.RequestUri))
            {
                // Do not use this filter for main API calls!
                return base.SendAsync(request, cancellationToken);
            }

            // Get the current TOKEN from settings and verify it is not null
            if (string.IsNullOrWhiteSpace(Settings.Current.DeviceToken))
            {
                // With no token the request still goes out without the header; it only breaks into
                // the debugger when one is attached.
                if (Debugger.IsAttached)
                    Debugger.Break();
            }
            else
            {
                // Removed first so a request that is sent again carries a single token value.
                if (request.Headers.Contains(TokenParameterName))
                    request.Headers.Remove(TokenParameterName);
                request.Headers.TryAddWithoutValidation(TokenParameterName, Settings.Current.DeviceToken);
            }

            // Log the Request Headers
            if (LogAppServiceHeaders)
            {
                foreach (var header in request.Headers)
                {
                    if (header.Key.StartsWith("X-", StringComparison.OrdinalIgnoreCase))
                    {
                        // This is an X- from Azure App Services 
                    }
                }
            }

            return base.SendAsync(request, cancellationToken);
        }

        private bool ExcludeApiRequest(Uri requestUri)
        {
            if (requestUri.Segments.Length < 3)
                return false;

            // Get the full path from api or tables
            string path = String.Concat(requestUri.Segments.SkipWhile(segment => segment != "api/" && segment != "tables/"));

            // Check the path against a list of excluted paths
            return _excludedPaths.Contains(path);
        }
    }
}
