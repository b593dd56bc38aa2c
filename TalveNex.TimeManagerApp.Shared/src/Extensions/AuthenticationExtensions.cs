using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using TalveNex.TimeManagerApp.Shared.Helpers;

using Microsoft.AppCenter.Crashes;
using Microsoft.Identity.Client;
using Microsoft.WindowsAzure.MobileServices;

using Newtonsoft.Json.Linq;

using Xamarin.Essentials;
using Xamarin.Forms;

using static TalveNex.Toolkit.Base.Helpers.JwtTokenHelper;
using static TalveNex.TimeManagerApp.Shared.Helpers.AppCenterHelper;
using static TalveNex.TimeManagerApp.Shared.Helpers.Settings;

namespace TalveNex.TimeManagerApp.Shared.Extensions
{
    /// <summary>
    /// Extension methods related to user authentication.
    /// </summary>
    static class AuthenticationExtensions
    {
        /// <summary>
        /// Does the user have a valid login token?
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public static bool IsUserLoggedIn(this Application app) => ((App)app).MobileClient?.CurrentUser != null;

        /// <summary>
        /// The the user's display name from authentication result.
        /// </summary>
        /// <param name="authResult"></param>
        /// <returns></returns>
        public static string TryGetUserDisplayName(this AuthenticationResult authResult)
        {
            // Starts as null; the code below overwrites it before it is ever read, so the result
            // depends only on the access token claims.
            string displayName = null;

            // UPN will always be set by MSAL
            displayName = authResult.Account.Username;

            // Try getting a better name from the access token
            var accessToken = JObject.Parse(DecodeJwtToken(authResult.AccessToken));

            // This replaces the username set above, so if the token has no name claim the value
            // becomes null even though a username existed.
            displayName = accessToken["name"]?.Value<string>();

            // Whitespace-only names count as missing, so a blank name claim also falls through to
            // the given_name claim.
            if (string.IsNullOrWhiteSpace(displayName))
            {
                // Otherwise try the standard UPN claims for first/lastnme
                displayName = accessToken["given_name"]?.Value<string>();
                // family_name is only appended when a given name exists; a token with only
                // family_name yields null.
                if (!string.IsNullOrWhiteSpace(displayName))
                {
                    // A missing family_name concatenates as empty, leaving a trailing space, e.g.
                    // "Anna " for given_name "Anna".
                    displayName += " " + accessToken["family_name"]?.Value<string>();
                }
            }

            // May be null when neither name nor given_name is present in the token.
            return displayName;
        }

        /// <summary>
        /// Try loading cached Azure AD authentication token
        /// </summary>
        /// <returns><code>TRUE</code> if found in cache, <code>FALSE</code> otherwise</returns>
        public static bool TryLoadAzureUser(this IMobileServiceClient client)
        {
            // Checked before reading settings so a null client fails fast rather than after the
            // cache lookup.
            if (client is null) { throw new ArgumentNullException(nameof(client)); }
            // Both the cached user name and token must be non-blank; a half-filled cache is
            // treated as no login and leaves CurrentUser untouched.
            if (string.IsNullOrWhiteSpace(Current.MobileUserName) || string.IsNullOrWhiteSpace(Current.MobileUserToken))
            {
                // No authentication token in the cache
                return false;
            }
            // Replaces any existing CurrentUser on the client with one rebuilt from the settings
            // cache.
            client.CurrentUser = new MobileServiceUser(Current.MobileUserName)
            {
                MobileServiceAuthenticationToken = Current.MobileUserToken
            };
            return true;
        }

        /// <summary>
        /// Is the client authentication token expired?
        /// </summary>
        /// <param name="client">The Azure client with authentication token</param>
        public static bool IsTokenExpired(this IMobileServiceClient client)
        {
            // CurrentUser itself may still be null; the user overload then throws
            // ArgumentNullException.
            if (client is null) { throw new ArgumentNullException(nameof(client)); }
            return IsTokenExpired(client.CurrentUser);
        }

        /// <summary>
        /// Is the user's authentication token expired?
        /// </summary>
        /// <param name="user">The Azure user with authentication token</param>
        /// <returns></returns>
        public static bool IsTokenExpired(this MobileServiceUser user) => TokenExpiresAt(user) <= DateTime.UtcNow;

        /// <summary>
        /// Retrieve the expiration date of the user authentication token.
        /// </summary>
        /// <param name="client">The Azure client with authentication token</param>
        /// <returns></returns>
        public static DateTime TokenExpiresAt(this IMobileServiceClient client)
        {
            // As with IsTokenExpired, a client without CurrentUser throws in the user overload.
            if (client is null) { throw new ArgumentNullException(nameof(client)); }
            return TokenExpiresAt(client.CurrentUser);
        }

        /// <summary>
        /// Retrieve the expiration date of the user authentication token.
        /// </summary>
        /// <param name="user">The Azure user with authentication token</param>
        /// <returns></returns>
        public static DateTime TokenExpiresAt(this MobileServiceUser user)
        {
            if (user is null) { throw new ArgumentNullException(nameof(user)); }
            // The mobile service token is treated as a JWT and decoded to its JSON payload.
            var accessToken = DecodeJwtToken(user.MobileServiceAuthenticationToken);
            // An empty payload maps to EpochTime, which is in the past, so IsTokenExpired reports
            // such a token as expired.
            return string.IsNullOrWhiteSpace(accessToken) ? EpochTime : ExtractExpirationDateJwtJson(accessToken);
        }

        /// <summary>
        /// Silently log in to Azure AD using the account username and/or UPN suffix to match the correct account.
        /// </summary>
        /// <param name="resourceUrl">The resource name or URL for which token to get</param>
        /// <param name="username">User's logon name</param>
        /// <param name="useBroker">Use the WAM broker if possible</param>
        /// <param name="force">Force silent login using refresh token</param>
        /// <param name="caller">Calling routine</param>
        /// <returns><see cref="AuthenticationResult"/> if login was completed succesfully, <code>NULL</code> otherwise</returns>
        public static Task<AuthenticationResult> TryLoginAdSilent(
            string resourceUrl, string username, bool useBroker = true, bool force = false, [CallerMemberName] string caller = null) =>
                MainThread.InvokeOnMainThreadAsync(async () =>
                    await TryLoginSilentInternal(resourceUrl, username, useBroker, force, caller)).Unwrap();

        /// <summary>
        /// Silently log in to Azure AD using the account username and/or UPN suffix to match the correct account.
        /// </summary>
        /// <param name="client">Mobile Azure service client object</param>
        /// <param name="useBroker">Use the WAM broker if possible</param>
        /// <param name="force">Force silent login using refresh token</param>
        /// <param name="caller">Calling routine</param>
        /// <returns><see cref="AuthenticationResult"/> if login was completed succesfully, <code>NULL</code> otherwise</returns>
        public static Task<AuthenticationResult> TryLoginAdSilent(this IMobileServiceClient client,
            bool useBroker = true, bool force = false, [CallerMemberName] string caller = null) =>
                MainThread.InvokeOnMainThreadAsync(async () =>
                    await TryLoginSilentInternal("https://talvenex-timemanager.azurewebsites.net/", null, useBroker, force, caller)).Unwrap();

        /// <summary>
        /// Silently log in to Azure AD using the account username and/or UPN suffix to match the correct account.
        /// </summary>
        /// <param name="client">Mobile Azure service client object</param>
        /// <param name="username">User's logon name</param>
        /// <param name="useBroker">Use the WAM broker if possible</param>
        /// <param name="force">Force silent login using refresh token</param>
        /// <param name="caller">Calling routine</param>
        /// <returns><see cref="AuthenticationResult"/> if login was completed succesfully, <code>NULL</code> otherwise</returns>
        public static Task<AuthenticationResult> TryLoginAdSilent(this IMobileServiceClient client, string username,
            bool useBroker = true, bool force = false, [CallerMemberName] string caller = null) =>
                MainThread.InvokeOnMainThreadAsync(async () =>
                    await TryLoginSilentInternal("https://talvenex-timemanager.azurewebsites.net/", username, useBroker, force, caller)).Unwrap();

        /// <summary>
        /// Interactively authenticate against Azure AD comparing the account username and/or UPN suffix to match the correct account.
        /// </summary>
        /// <param name="resourceUrl">The resource name or URL for which token to get</param>
        /// <param name="username">User's logon name</param>
        /// <param name="useBroker">Use the WAM broker if possible</param>
        /// <param name="caller">Calling routine</param>
        /// <returns><see cref="AuthenticationResult"/> if login was completed succesfully, <code>NULL</code> otherwise</returns>
        public static Task<AuthenticationResult> TryLoginAdInteractive(
            string resourceUrl, string username, bool useBroker = true, [CallerMemberName] string caller = null) =>
                MainThread.InvokeOnMainThreadAsync(async () =>
                    await TryLoginInteractiveInternal(resourceUrl, username, useBroker, caller)).Unwrap();

        /// <summary>
        /// Interactively authenticate against Azure AD comparing the account username and/or UPN suffix to match the correct account.
        /// </summary>
        /// <param name="client">Mobile Azure service client object</param>
        /// <param name="username">User's logon name</param>
        /// <param name="useBroker">Use the WAM broker if possible</param>
        /// <param name="caller">Calling routine</param>
        /// <returns><see cref="AuthenticationResult"/> if login was completed succesfully, <code>NULL</code> otherwise</returns>
        public static Task<AuthenticationResult> TryLoginAdInteractive(this IMobileServiceClient client, string username,
            bool useBroker = true, [CallerMemberName] string caller = null) =>
                MainThread.InvokeOnMainThreadAsync(async () =>
                    await TryLoginInteractiveInternal("https://talvenex-timemanager.azurewebsites.net/", username, useBroker, caller)).Unwrap();

        /// <summary>
        /// Clear all client authentication caches.
        /// </summary>
        /// <param name="client">Mobile Azure service client object</param>
        public static async Task ClearCache(this IMobileServiceClient client)
        {
            // Always built with the broker enabled, so only accounts visible to that client
            // configuration are removed.
            var authClient = GetClient(true);
            var accounts = await authClient.GetAccountsAsync();
            // Accounts are re-read after each removal instead of iterating one snapshot, so the
            // loop ends only once the cache reports none left.
            while (accounts.Any())
            {
                await authClient.RemoveAsync(accounts.First());
                accounts = await authClient.GetAccountsAsync();
            }
        }

        /// <summary>
        /// Initialize and retrieve an MSAL authentication client.
        /// </summary>
        /// <param name="useBroker">Use the WAM broker if possible</param>
        /// <returns></returns>
        static IPublicClientApplication GetClient(bool useBroker = true)
        {
            // A fresh MSAL client is built on every call; its token cache is not held by this
            // class.
            var options = new PublicClientApplicationOptions
            {
                ClientId = AppParameters.AzureAppClientId.ToString("D"), // The application id of the Azure service application
                TenantId = AppParameters.AzureAppTenantId.ToString("D"), // We're using a single-tenant configuration
                AzureCloudInstance = AzureCloudInstance.AzurePublic, // Public (no Germany, no China, no Government)
                AadAuthorityAudience = AadAuthorityAudience.AzureAdMyOrg,
                ClientName = "Selvazo-werkt", // Application name as registered
                ClientVersion = App.AppVersion.ToString() // Application version as registered
            };
            // The builder is reassigned at each step because MSAL builder methods return the
            // builder to continue with.
            var builder = PublicClientApplicationBuilder.CreateWithApplicationOptions(options);

            // Broker for Windows 10 Native Authentication
            if (useBroker)
            {
                // Each platform needs its own redirect URI when the broker is used; an unlisted
                // platform gets no redirect URI from this switch.
                builder = builder.WithBroker(useBroker);

                // MSAL requires different redirect URL config for each platform...
                switch (Device.RuntimePlatform)
                {
                    // Configure the keychain security group for single-sign-on
                    case Device.iOS:
                        // The keychain group is shared so broker tokens can be reused across apps
                        // on iOS.
                        builder = builder
                            .WithIosKeychainSecurityGroup("com.microsoft.adalcache")
                            .WithRedirectUri(AppParameters.AzureAppRedirectUrl.ToString());
                        break;
                    case Device.Android:
                        // Android uses the separate AdalRedirectUrl rather than the app redirect
                        // URL used on iOS.
                        builder = builder.WithRedirectUri(AppParameters.AdalRedirectUrl.ToString());
                        break;
                    case Device.UWP:
                        builder = builder.WithDefaultRedirectUri();
                        break;
                }
            }
            else // Do not use broker
            {
                builder = builder
                    .WithBroker(false)
                    .WithRedirectUri($"{AppParameters.AzureBackendUrl.ToString().TrimEnd('/')}/.auth/login/aad/callback");
            }

            // Set the parent-window to this app
            builder.WithParentActivityOrWindow(() => App.RootViewController);

            // The builder's parent-window setting above is applied here, as its returned builder
            // is the same instance being built.
            return builder.Build();
        }

        /// <summary>
        /// Determine the required OAuth scopes for the given resource url.
        /// </summary>
        /// <param name="resourceUrl"></param>
        /// <returns></returns>
        static string[] GetScopes(string resourceUrl)
        {
            string[] scopes = null;
            // Graph requests are recognised by prefix; any other URL is treated as the backend
            // resource.
            if (resourceUrl.StartsWith(AppParameters.MsGraphBaseUrl.AbsoluteUri))
            {
                // Ask for user profile from Microsoft Graph API
                scopes = new string[] { $"{AppParameters.MsGraphBaseUrl.AbsoluteUri}/User.Read" };
            }
            else
            {
                // Ask for access to user_impersonation scope on backend server
                scopes = new string[] { $"{resourceUrl.TrimEnd('/')}//user_impersonation" };
            }

            // Always a single-element array; resourceUrl must not be null or StartsWith throws.
            return scopes;
        }

        /// <summary>
        /// Internal implementation of silent AAD authentication.
        /// </summary>
        /// <param name="resourceUrl">The resource name or URL for which token to get</param>
        /// <param name="username">User's logon name</param>
        /// <param name="useBroker">Use the WAM broker if possible</param>
        /// <param name="force">Force a completely silent login with refresh token</param>
        /// <param name="caller">Calling routine</param>
        /// <returns></returns>
        static async Task<AuthenticationResult> TryLoginSilentInternal(
            string resourceUrl, string username, bool useBroker, bool force, string caller)
        {
            AuthenticationResult result = null;
            var authClient = GetClient(useBroker);
            // Null-conditional so a null account list is tolerated and skips the name matching
            // below.
            var accounts = (await authClient.GetAccountsAsync())?.ToList();

            IAccount account = null;
            // A direct lookup by identifier is tried first; the list scan is the fallback.
            if (!string.IsNullOrWhiteSpace(username)) { account = await authClient.GetAccountAsync(username); }
            // With a null username, Equals returns false for every account, so no account is
            // matched.
            if (account == null && accounts != null)
            {
                // Match account based on username
                account = accounts.FirstOrDefault(a => a.Username.Equals(username, System.StringComparison.OrdinalIgnoreCase));
            }
            // Computed after account selection but before the try block, so a null resourceUrl
            // throws outside the MSAL error handling.
            var scopes = GetScopes(resourceUrl);

            // If neither branch runs (no account and no username), null is returned without any
            // prompt.
            try
            {
                // A found account is preferred over the raw username for the silent request.
                if (account != null)
                {
                    // Try to sign-in without asking the user
                    result = await authClient.AcquireTokenSilent(scopes, account).WithForceRefresh(force).ExecuteAsync();
                }
                else if (!string.IsNullOrWhiteSpace(username))
                {
                    // The username overload lets MSAL resolve the account itself when none was
                    // found above.
                    result = await authClient.AcquireTokenSilent(scopes, username).WithForceRefresh(force).ExecuteAsync();
                }
            }
            catch (MsalUiRequiredException uiEx)
            {
                #region Error handling
                // Recovery falls back to an interactive prompt, carrying the claims challenge from
                // the silent failure.
                try
                {
                    // Changing the scopes causes MSAL to throw this exception even if there already is a token for this resource
                    // in the cache. Trying to interactively acquire a token will either retrieve it from the cache or reacquire
                    // it using the refresh token in the cache.
                    result = await authClient.AcquireTokenInteractive(scopes)
                        .WithClaims(uiEx.Claims)
                        .WithUseEmbeddedWebView(AppParameters.UseBuiltinBrowser)
                        .ExecuteAsync();
                }
                catch (MsalException iEx)
                {
                    // Only interactive MSAL failures are swallowed here; other exception types
                    // propagate.
                    Crashes.TrackError(iEx, new Dictionary<string, string>(InitializeProperties(callingMethod: caller))
                    {
                        { "AdalError", "TokenSilent" },
                        { "AdalErrorCode", iEx.ErrorCode },
                        { "ErrorMessage", "Acquire token interactive (after silent) failed because of an STS error" },
                        { "UserName", username },
                        { "UiRequiredMessage", uiEx.Message },
                        { "UiRequiredErrorCode", uiEx?.ErrorCode ?? "NULL" },
                    });
                    // Null signals login failure to callers instead of throwing.
                    return null;
                }
                #endregion
            }
            catch (MsalServiceException ex)
            {
                #region Error handling
                // Service errors include the correlation id so the server-side request can be
                // matched.
                Crashes.TrackError(ex, new Dictionary<string, string>(InitializeProperties(callingMethod: caller))
                {
                    { "AdalError", "TokenSilent" },
                    { "AdalErrorCode", ex.ErrorCode },
                    { "ErrorMessage", "Acquire token silent failed because of an STS error" },
                    { "UserName", username },
                    { "CorrelationId", ex.CorrelationId },
                });
                // Rethrown after logging, so callers see the original exception and stack.
                throw;
                #endregion
            }
            catch (MsalException ex)
            {
                #region Error handling
                // Catches the remaining MSAL errors; order matters since MsalServiceException
                // derives from MsalException.
                Crashes.TrackError(ex, new Dictionary<string, string>(InitializeProperties(callingMethod: caller))
                {
                    { "AdalError", "TokenSilent" },
                    { "AdalErrorCode", ex.ErrorCode },
                    { "ErrorMessage", "Acquire token silent failed" },
                    { "UserName", username },
                });
                // As above, logged then rethrown unchanged.
                throw;
                #endregion
            }

            // Null when no account or username was available.
            return result;
        }

        /// <summary>
        /// Internal implementation of interactive (= with UI and possible password prompt) AAD authentication.
        /// </summary>
        /// <param name="resourceUrl">The resource name or URL for which token to get</param>
        /// <param name="username">User's logon name</param>
        /// <param name="useBroker">Use the WAM broker if possible</param>
        /// <param name="caller">Calling routine</param>
        /// <returns></returns>
        static async Task<AuthenticationResult> TryLoginInteractiveInternal(
            string resourceUrl, string username, bool useBroker, string caller)
        {
            // Stays null only if ExecuteAsync completes without a result.
            AuthenticationResult result = null;
            // The broker choice decides the redirect URI configured in GetClient.
            var authClient = GetClient(useBroker);
            // Graph profile consent is requested as an extra scope alongside the resource scope.
            var scopes = GetScopes(resourceUrl);

            try
            {
                // Uses the embedded or system browser according to the app setting.
                var authReq = authClient.AcquireTokenInteractive(scopes)
                    .WithExtraScopesToConsent(new string[] { "User.Read" })
                    .WithUseEmbeddedWebView(AppParameters.UseBuiltinBrowser);

                // The hint pre-fills the account but the user may still pick another.
                if (!string.IsNullOrWhiteSpace(username)) { authReq = authReq.WithLoginHint(username); }
                // Runs on the main thread, as the public wrappers marshal the call there.
                result = await authReq.ExecuteAsync();
            }
            catch (MsalServiceException ex)
            {
                // A user cancel is not an error: it returns null without logging.
                if (ex.ErrorCode == "authentication_canceled") { return null; }
                #region Error handling
                // Other service errors are logged with the correlation id, then rethrown.
                Crashes.TrackError(ex, new Dictionary<string, string>(InitializeProperties(callingMethod: caller))
                {
                    { "AdalError", "Token" },
                    { "AdalErrorCode", ex.ErrorCode },
                    { "ErrorMessage", "Acquire token failed because of an STS error" },
                    { "UserName", username },
                    { "CorrelationId", ex.CorrelationId },
                });
                // Preserves the original stack for the caller.
                throw;
                #endregion
            }
            catch (MsalException ex)
            {
                #region Error handling
                // Must follow the MsalServiceException catch, which is the more specific type.
                Crashes.TrackError(ex, new Dictionary<string, string>(InitializeProperties(callingMethod: caller))
                {
                    { "AdalError", "Token" },
                    { "AdalErrorCode", ex.ErrorCode },
                    { "ErrorMessage", "Acquire token failed" },
                    { "UserName", username },
                });
                // Logged and rethrown unchanged.
                throw;
                #endregion
            }

            // A non-null result here means the user completed sign-in.
            return result;
        }
    }
}
