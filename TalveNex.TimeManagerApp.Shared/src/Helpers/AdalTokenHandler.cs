/*
 * Adds bearer authorization to outgoing HTTP requests whose URI falls under one of the
 * process-wide registered base URIs, and passes every other request through unchanged. A
 * caller-supplied delegate produces the header. It is called with beforeRequest true before the
 * first send, and with false after a 401 response, so it can choose between reusing and renewing
 * the token. Before the header is applied, the request is cloned so that a copy can be resent once
 * with the new header. URIs must be registered through RegisterUrl before requests to them get a
 * header.
 */
using TalveNex.Toolkit.Base.Extensions;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace TalveNex.TimeManagerApp.Shared.Helpers
{
    internal sealed class AdalTokenHandler : DelegatingHandler
    {
        private readonly GetAuthenticationHeader _getAuthenticationHeader;

        /// <summary>
        /// The bool tells the delegate whether it is being called before the first send (true) or
        /// after a 401 response (false).
        /// </summary>
        public delegate Task<AuthenticationHeaderValue> GetAuthenticationHeader(Uri resourceUrl, bool beforeRequest);

        public AdalTokenHandler(GetAuthenticationHeader getAuthenticationHeader)
        {
            _getAuthenticationHeader = getAuthenticationHeader ?? throw new ArgumentNullException(nameof(getAuthenticationHeader));
        }

        public AdalTokenHandler(GetAuthenticationHeader getAuthenticationHeader, HttpMessageHandler innerHandler)
            : base(innerHandler)
        {
            _getAuthenticationHeader = getAuthenticationHeader ?? throw new ArgumentNullException(nameof(getAuthenticationHeader));
        }

        /// <summary>   List of registered URIs, for which we need to retrieve and send the access token via Bearer. </summary>
        private static readonly ConcurrentBag<Uri> AllowedUris = new ConcurrentBag<Uri>();

        /// <summary>   Gets the registered URIs. </summary>
        public static IReadOnlyCollection<Uri> RegisteredUris => AllowedUris.ToArray();

        /// <summary>
        /// Returns false when an equal URI is already in the bag and true when the URI was added;
        /// the bag is static, so registrations apply to every handler instance.
        /// </summary>
        public static bool RegisterUrl(Uri url)
        {
            if (AllowedUris.Contains(url)) return false;
            AllowedUris.Add(url);
            return true;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (InnerHandler == null) return null;
            // Matching uses Uri.IsBaseOf, so a registered base ending in "api/" covers every path
            // below it but no sibling path on the same host.
            if (!AllowedUris.Any(a => a.IsBaseOf(request.RequestUri)))
            {
                // No need to perform a special handling
                return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            }

            // The clone is taken before any header is applied, because a request message cannot be
            // sent twice; the retry after a 401 sends this copy.
            var clone = await request.CloneHttpRequestMessage().ConfigureAwait(false);
            request = await ApplyAuthorizationHeader(request, cancellationToken).ConfigureAwait(false);
            if (InnerHandler == null) return null;
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

            // Check for unauthorized response according to https://identitymodel.codeplex.com/wikipage?title=Handling%20Expired%20Tokens&referringTitle=Documentation
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Uses the original request's URI with beforeRequest false, and sets the clone's
                // header even when the delegate returns null. Only this one retry is made, and its
                // response is returned whatever its status.
                clone.Headers.Authorization = await _getAuthenticationHeader(request.RequestUri, false).ConfigureAwait(false);
                response = await base.SendAsync(clone, cancellationToken).ConfigureAwait(false);
            }

            return response;
        }

        private Task<HttpRequestMessage> PreRequest(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            return ApplyAuthorizationHeader(request, cancellationToken);
        }

        /// <summary>
        /// When the delegate returns null, any Authorization header already on the request is left
        /// in place.
        /// </summary>
        private async Task<HttpRequestMessage> ApplyAuthorizationHeader(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (AllowedUris.Any(a => a.IsBaseOf(request.RequestUri)))
            {
                // Perform the request for this uri with the handler
                var authenticationHeaderValue =
                    await _getAuthenticationHeader(request.RequestUri, true).ConfigureAwait(false);
                if (authenticationHeaderValue != null)
                {
                    request.Headers.Authorization = authenticationHeaderValue;
                }
            }

            return request;
        }
    }
}
