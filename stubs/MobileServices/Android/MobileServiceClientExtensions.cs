// Replacement for Microsoft.Azure.Mobile.Client's Android sign-in (not served here): the interactive sign-in
// goes through the sign-in stand-in (Microsoft.Identity.Client) and its token is exchanged with the backend.
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Identity.Client;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices
{
    public static class MobileServiceClientExtensions
    {
        /// <summary>
        /// Signs the user given by the <c>login_hint</c> parameter in interactively, then signs in to the backend
        /// with the resulting tokens (see <see cref="MobileServiceClient.LoginAsync(MobileServiceAuthenticationProvider, JObject)"/>).
        /// </summary>
        public static async Task<MobileServiceUser> LoginAsync(this MobileServiceClient client, Android.Content.Context context,
            MobileServiceAuthenticationProvider provider, string uriScheme, IDictionary<string, string> parameters)
        {
            var backend = client.MobileAppUri.AbsoluteUri.TrimEnd('/');
            var signIn = PublicClientApplicationBuilder.CreateWithApplicationOptions(new PublicClientApplicationOptions { ClientId = backend })
                .WithRedirectUri(uriScheme)
                .WithParentActivityOrWindow(() => context)
                .Build();
            string loginHint = null;
            parameters?.TryGetValue("login_hint", out loginHint);
            var result = await signIn.AcquireTokenInteractive(new[] { backend + "/user_impersonation" })
                .WithLoginHint(loginHint)
                .ExecuteAsync()
                .ConfigureAwait(false);

            var token = new JObject { ["access_token"] = result.AccessToken };
            if (!string.IsNullOrWhiteSpace(result.IdToken))
                token["id_token"] = result.IdToken;
            return await client.LoginAsync(provider, token).ConfigureAwait(false);
        }
    }
}
