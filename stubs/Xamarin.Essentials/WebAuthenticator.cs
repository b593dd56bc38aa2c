// Plain stand-in for Xamarin.Essentials WebAuthenticator: the phone's browser for a web sign-in. It shows the
// start URI, follows the server's HTTP redirects and returns the tokens of the redirect to the app's callback.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Runs a web sign-in: the device console shows <c>[browser] &lt;uri&gt;</c>, then the redirects are
    /// followed until one goes to the callback URI. An error status, a page without a redirect or a redirect
    /// that no browser follows ends the sign-in as a user giving up does: <see cref="TaskCanceledException"/>.
    /// </summary>
    public static class WebAuthenticator
    {
        public static async Task<WebAuthenticatorResult> AuthenticateAsync(Uri url, Uri callbackUrl)
        {
            Console.Out.WriteLine("[browser] " + url.AbsoluteUri);
            using (var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            {
                while (true)
                {
                    Uri location;
                    using (var response = await client.GetAsync(url).ConfigureAwait(false))
                        location = (int)response.StatusCode / 100 == 3 ? response.Headers.Location : null;
                    if (location == null)
                        throw new TaskCanceledException("The sign-in ended without a redirect to " + callbackUrl);
                    url = new Uri(url, location);
                    if (url.AbsoluteUri.StartsWith(callbackUrl.AbsoluteUri, StringComparison.OrdinalIgnoreCase))
                        return new WebAuthenticatorResult(url);
                    if (url.Scheme != Uri.UriSchemeHttp && url.Scheme != Uri.UriSchemeHttps)
                        throw new TaskCanceledException("The sign-in redirected to " + url);
                }
            }
        }
    }

    /// <summary>The parameters of the callback URI's query and fragment.</summary>
    public class WebAuthenticatorResult
    {
        private readonly Dictionary<string, string> _properties = new Dictionary<string, string>();

        public WebAuthenticatorResult(Uri callbackUrl)
        {
            foreach (var pair in (callbackUrl.Query.TrimStart('?') + "&" + callbackUrl.Fragment.TrimStart('#')).Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split('=', 2);
                _properties[Uri.UnescapeDataString(parts[0])] = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : string.Empty;
            }
        }

        public string AccessToken => Get("access_token");

        public string IdToken => Get("id_token");

        public string RefreshToken => Get("refresh_token");

        private string Get(string key) => _properties.TryGetValue(key, out var value) ? value : null;
    }
}
