// Plain stand-in for the Azure AD sign-in service (Microsoft.Identity.Client): results, accounts and errors.
using System;
using System.Net.Http.Headers;

namespace Microsoft.Identity.Client
{
    public enum TokenSource
    {
        IdentityProvider,
        Cache
    }

    public class AuthenticationResultMetadata
    {
        public AuthenticationResultMetadata(TokenSource tokenSource)
        {
            TokenSource = tokenSource;
        }

        public TokenSource TokenSource { get; }
    }

    /// <summary>
    /// The tokens of a sign-in: unsigned JWTs carrying the user's claims.
    /// </summary>
    public class AuthenticationResult
    {
        internal AuthenticationResult(string accessToken, string idToken, IAccount account, string tenantId, DateTimeOffset expiresOn, TokenSource tokenSource)
        {
            AccessToken = accessToken;
            IdToken = idToken;
            Account = account;
            TenantId = tenantId;
            ExpiresOn = expiresOn;
            // ExtendedExpiresOn always equals ExpiresOn here and IsExtendedLifeTimeToken is fixed
            // at false, whereas in MSAL the extended expiry can lie later than ExpiresOn.
            ExtendedExpiresOn = expiresOn;
            AuthenticationResultMetadata = new AuthenticationResultMetadata(tokenSource);
        }

        public string AccessToken { get; }

        public string IdToken { get; }

        public IAccount Account { get; }

        public string TenantId { get; }

        public DateTimeOffset ExpiresOn { get; }

        public DateTimeOffset ExtendedExpiresOn { get; }

        public bool IsExtendedLifeTimeToken => false;

        public AuthenticationResultMetadata AuthenticationResultMetadata { get; }
    }

    public interface IAccount
    {
        string Username { get; }

        AccountId HomeAccountId { get; }
    }

    /// <summary>
    /// An account's id: <c>{ObjectId}.{TenantId}</c>.
    /// </summary>
    public class AccountId
    {
        public AccountId(string identifier, string objectId, string tenantId)
        {
            Identifier = identifier;
            ObjectId = objectId;
            TenantId = tenantId;
        }

        public string Identifier { get; }

        public string ObjectId { get; }

        public string TenantId { get; }
    }

    internal sealed class Account : IAccount
    {
        public Account(string username, AccountId homeAccountId)
        {
            Username = username;
            HomeAccountId = homeAccountId;
        }

        public string Username { get; }

        public AccountId HomeAccountId { get; }
    }

    public class MsalException : Exception
    {
        public MsalException(string errorCode, string errorMessage) : base(errorMessage)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; }
    }

    public class MsalClientException : MsalException
    {
        public MsalClientException(string errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
    }

    public class MsalServiceException : MsalException
    {
        public MsalServiceException(string errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }

        public string CorrelationId { get; set; }

        /// <summary>
        /// The response headers of the failed call (Retry-After among them), when there was one.
        /// </summary>
        public HttpResponseHeaders Headers { get; set; }
    }

    /// <summary>
    /// The user must sign in interactively.
    /// </summary>
    public class MsalUiRequiredException : MsalServiceException
    {
        public MsalUiRequiredException(string errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }

        public string Claims { get; set; }
    }
}
