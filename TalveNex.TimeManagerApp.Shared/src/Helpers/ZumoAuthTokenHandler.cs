/*
 * Sends a request down the HTTP pipeline and, when it is rejected with 401 Unauthorized, sends it
 * once more with a new X-ZUMO-AUTH header. SendAsync copies the request before the first send.
 * Only on a 401 does EnsureZumoTokenHeader ask the supplied delegate for a token and set it on the
 * copy, which is then sent. Cancellation from the caller's token is rethrown, while other
 * cancellation and disposal errors are swallowed and leave the current response in place.
 */
using TalveNex.Toolkit.Base.Extensions;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace TalveNex.TimeManagerApp.Shared.Helpers
{
    /*
     * Custom Zumo Auth Token Handler for our API
     */
    internal sealed class ZumoAuthTokenHandler : DelegatingHandler
    {
        public const string TokenParameterName = "X-ZUMO-AUTH";

        /// <summary>
        /// Receives the request URL and whether a new token must be obtained rather than a current
        /// one, and returns the token.
        /// </summary>
        public delegate Task<string> GetMobileUserTokenDelegate(Uri resourceUrl, bool needNewToken);
        private readonly GetMobileUserTokenDelegate _getToken;

        public ZumoAuthTokenHandler(GetMobileUserTokenDelegate getTokenDelegate)
        {
            // A null delegate is rejected at construction, so _getToken is later invoked without a
            // check.
            _getToken = getTokenDelegate ?? throw new NullReferenceException(nameof(getTokenDelegate));
        }

        public ZumoAuthTokenHandler(GetMobileUserTokenDelegate getTokenDelegate, HttpMessageHandler innerHandler) : base(innerHandler)
        {
            _getToken = getTokenDelegate ?? throw new NullReferenceException(nameof(getTokenDelegate));
        }
        

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
            CancellationToken cancellationToken)
        {
            // Without an inner handler, nothing is sent and the caller receives null.
            if (InnerHandler == null)
                return null;

            HttpResponseMessage response = null;

            // The internal source is linked with the caller's token. A cancellation exception is
            // rethrown only when the caller's token is cancelled and the internal one is not.
            var internalCts = new CancellationTokenSource();
            var internalToken = internalCts.Token;
            var externalToken = cancellationToken;
            using (var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(internalToken, externalToken))
            {
                // The copy is taken before the first send so the retry has a message of its own.
                var clone = await request.CloneHttpRequestMessage().ConfigureAwait(false);

                try
                {
                    response = await base.SendAsync(request, linkedCts.Token).ConfigureAwait(false);
                }
                catch (TaskCanceledException)
                {
                    if (!internalToken.IsCancellationRequested && externalToken.IsCancellationRequested)
                    {
                        externalToken.ThrowIfCancellationRequested();
                    }
                }
                catch (OperationCanceledException)
                {
                    if (!internalToken.IsCancellationRequested && externalToken.IsCancellationRequested)
                    {
                        externalToken.ThrowIfCancellationRequested();
                    }
                }
                catch (ObjectDisposedException)
                {
                    // Bail/Swallow exception because request had been disposed, but new request went through.
                }

                // Only a 401 leads to a retry. A null response, left when the first attempt's
                // exception was swallowed, is returned as null.
                if (response is null || response.StatusCode != HttpStatusCode.Unauthorized)
                {
                    return response;
                }

                await EnsureZumoTokenHeader(request, clone).ConfigureAwait(false);
                try
                {
                    // If this retry throws a swallowed exception, response still holds the first
                    // 401, and that is what is returned.
                    response = await base.SendAsync(clone, linkedCts.Token).ConfigureAwait(false);
                }
                catch (TaskCanceledException)
                {
                    if (!internalToken.IsCancellationRequested && externalToken.IsCancellationRequested)
                    {
                        externalToken.ThrowIfCancellationRequested();
                    }
                }
                catch (OperationCanceledException)
                {
                    if (!internalToken.IsCancellationRequested && externalToken.IsCancellationRequested)
                    {
                        externalToken.ThrowIfCancellationRequested();
                    }
                }
                catch (ObjectDisposedException)
                {
                    // Bail/Swallow exception because request had been disposed, but new request went through.
                }
            }
            return response;
        }

        /// <summary>
        /// The first header value already on the request is compared with a token fetched without
        /// forcing a refresh. A forced refresh follows when either is blank or they are equal. For
        /// example, a request sent with token A that got a 401 and then gets A back forces a new
        /// token, while getting B back uses B as it is.
        /// </summary>
        private async Task EnsureZumoTokenHeader(HttpRequestMessage request, HttpRequestMessage clonedRequest)
        {
            string currentlySuppliedToken = null;
            if (request.Headers.Contains(TokenParameterName))
            {
                var values = request.Headers.GetValues(TokenParameterName);
                if (values != null)
                {
                    currentlySuppliedToken = values.FirstOrDefault();
                }
            }

            // Do not force a refresh unless we need to
            /*** PASS 1: Force refresh==FALSE ***/
            var token = await _getToken.Invoke(request.RequestUri, false)
                .ConfigureAwait(false);

            if (string.IsNullOrWhiteSpace(currentlySuppliedToken) ||
                string.IsNullOrWhiteSpace(token) ||
                currentlySuppliedToken.Equals(token))
            {
                /*** PASS 2: Force refresh==TRUE ***/
                token = await _getToken.Invoke(request.RequestUri, true)
                    .ConfigureAwait(false);
            }

            if (!string.IsNullOrWhiteSpace(token))
            {
                // Headers.Add appends to existing values, so the old header is removed first to
                // leave a single token. A blank token leaves the copy's headers unchanged.
                clonedRequest.Headers.Remove(TokenParameterName);
                clonedRequest.Headers.Add(TokenParameterName, token);
            }
        }
    }
}
