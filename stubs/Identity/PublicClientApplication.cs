// Plain stand-in for the Azure AD sign-in service (Microsoft.Identity.Client): accounts and token requests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.Identity.Client
{
    public interface IPublicClientApplication
    {
        Task<IEnumerable<IAccount>> GetAccountsAsync();

        Task<IAccount> GetAccountAsync(string accountId);

        Task RemoveAsync(IAccount account);

        AcquireTokenSilentParameterBuilder AcquireTokenSilent(IEnumerable<string> scopes, IAccount account);

        AcquireTokenSilentParameterBuilder AcquireTokenSilent(IEnumerable<string> scopes, string loginHint);

        AcquireTokenInteractiveParameterBuilder AcquireTokenInteractive(IEnumerable<string> scopes);
    }

    /// <summary>
    /// A client over the account cache of the app's data folder (see <see cref="TokenCache"/>).
    /// </summary>
    internal sealed class PublicClientApplication : IPublicClientApplication
    {
        public PublicClientApplication(string clientId, string tenantId)
        {
            ClientId = clientId;
            TenantId = tenantId;
        }

        public string ClientId { get; }

        public string TenantId { get; }

        public Task<IEnumerable<IAccount>> GetAccountsAsync()
        {
            return Task.FromResult<IEnumerable<IAccount>>(TokenCache.Load().Select(a => a.ToAccount()).ToList());
        }

        /// <summary>
        /// Finds the account whose home account identifier is <paramref name="accountId"/>.
        /// </summary>
        public Task<IAccount> GetAccountAsync(string accountId)
        {
            return Task.FromResult(TokenCache.Load().Select(a => a.ToAccount()).FirstOrDefault(a => a.HomeAccountId.Identifier == accountId));
        }

        public Task RemoveAsync(IAccount account)
        {
            if (account != null)
                TokenCache.Update(accounts => accounts.RemoveAll(a => a.Matches(account.Username)));
            return Task.CompletedTask;
        }

        public AcquireTokenSilentParameterBuilder AcquireTokenSilent(IEnumerable<string> scopes, IAccount account)
        {
            return new AcquireTokenSilentParameterBuilder(this, scopes, account?.Username, account == null ? "user_null" : "no_tokens_found");
        }

        public AcquireTokenSilentParameterBuilder AcquireTokenSilent(IEnumerable<string> scopes, string loginHint)
        {
            return new AcquireTokenSilentParameterBuilder(this, scopes, loginHint, "no_account_for_login_hint");
        }

        public AcquireTokenInteractiveParameterBuilder AcquireTokenInteractive(IEnumerable<string> scopes)
        {
            return new AcquireTokenInteractiveParameterBuilder(this, scopes);
        }
    }

    /// <summary>
    /// A silent token request: the cached account's token for the scopes, renewed when forced,
    /// missing or about to expire; <see cref="MsalUiRequiredException"/> when the account is not cached.
    /// </summary>
    public sealed class AcquireTokenSilentParameterBuilder
    {
        readonly PublicClientApplication _client;
        readonly string[] _scopes;
        readonly string _username;
        readonly string _notFoundCode;
        bool _forceRefresh;

        internal AcquireTokenSilentParameterBuilder(PublicClientApplication client, IEnumerable<string> scopes, string username, string notFoundCode)
        {
            _client = client;
            _scopes = scopes?.ToArray() ?? new string[0];
            _username = username;
            _notFoundCode = notFoundCode;
        }

        public AcquireTokenSilentParameterBuilder WithForceRefresh(bool forceRefresh)
        {
            _forceRefresh = forceRefresh;
            return this;
        }

        public Task<AuthenticationResult> ExecuteAsync()
        {
            AuthenticationResult result = null;
            try
            {
                TokenCache.Update(accounts =>
                {
                    var account = accounts.FirstOrDefault(a => a.Matches(_username))
                                  ?? throw new MsalUiRequiredException(_notFoundCode, "No account or login hint was passed, or none is signed in; sign in interactively.");
                    result = account.GetToken(_client, _scopes, _forceRefresh);
                });
                return Task.FromResult(result);
            }
            catch (MsalException ex)
            {
                return Task.FromException<AuthenticationResult>(ex);
            }
        }
    }

    /// <summary>
    /// An interactive sign-in: the user signs in as the login hint. Without a login hint nobody signs
    /// in, which ends as a cancelled sign-in (<see cref="MsalServiceException"/> <c>authentication_canceled</c>);
    /// without the device's network it fails with <c>network_not_available</c>.
    /// </summary>
    public sealed class AcquireTokenInteractiveParameterBuilder
    {
        readonly PublicClientApplication _client;
        readonly string[] _scopes;
        string _loginHint;

        internal AcquireTokenInteractiveParameterBuilder(PublicClientApplication client, IEnumerable<string> scopes)
        {
            _client = client;
            _scopes = scopes?.ToArray() ?? new string[0];
        }

        public AcquireTokenInteractiveParameterBuilder WithClaims(string claims) => this;

        public AcquireTokenInteractiveParameterBuilder WithUseEmbeddedWebView(bool useEmbeddedWebView) => this;

        public AcquireTokenInteractiveParameterBuilder WithExtraScopesToConsent(IEnumerable<string> extraScopesToConsent) => this;

        public AcquireTokenInteractiveParameterBuilder WithLoginHint(string loginHint)
        {
            _loginHint = loginHint?.Trim();
            return this;
        }

        public Task<AuthenticationResult> ExecuteAsync()
        {
            // The sign-in page needs the device's network; without a login hint nobody signs in and the page is closed.
            if (Xamarin.Essentials.Connectivity.NetworkAccess != Xamarin.Essentials.NetworkAccess.Internet)
                return Task.FromException<AuthenticationResult>(new MsalClientException("network_not_available", "The device has no network."));
            if (string.IsNullOrEmpty(_loginHint))
                return Task.FromException<AuthenticationResult>(new MsalServiceException("authentication_canceled", "User canceled authentication."));

            AuthenticationResult result = null;
            TokenCache.Update(accounts =>
            {
                var account = accounts.FirstOrDefault(a => a.Matches(_loginHint));
                if (account == null)
                    accounts.Add(account = CachedAccount.SignIn(_loginHint, _client.TenantId));
                result = account.GetToken(_client, _scopes, true);
            });
            return Task.FromResult(result);
        }
    }
}
