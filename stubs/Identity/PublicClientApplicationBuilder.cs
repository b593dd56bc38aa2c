// Plain stand-in for the Azure AD sign-in service (Microsoft.Identity.Client): the client options and builder.
using System;

namespace Microsoft.Identity.Client
{
    public enum AzureCloudInstance
    {
        None,
        AzurePublic
    }

    public enum AadAuthorityAudience
    {
        None,
        AzureAdMyOrg
    }

    /// <summary>
    /// The app's registration with the sign-in service.
    /// </summary>
    public class PublicClientApplicationOptions
    {
        public string ClientId { get; set; }

        public string TenantId { get; set; }

        public AzureCloudInstance AzureCloudInstance { get; set; }

        public AadAuthorityAudience AadAuthorityAudience { get; set; }

        public string ClientName { get; set; }

        public string ClientVersion { get; set; }
    }

    /// <summary>
    /// Builds a client. Broker, redirect URI, keychain group and parent window only matter to a real
    /// sign-in page; they change nothing here.
    /// </summary>
    public sealed class PublicClientApplicationBuilder
    {
        readonly PublicClientApplicationOptions _options;

        PublicClientApplicationBuilder(PublicClientApplicationOptions options)
        {
            _options = options;
        }

        public static PublicClientApplicationBuilder CreateWithApplicationOptions(PublicClientApplicationOptions options)
        {
            return new PublicClientApplicationBuilder(options ?? throw new ArgumentNullException(nameof(options)));
        }

        public PublicClientApplicationBuilder WithBroker(bool enableBroker = true) => this;

        public PublicClientApplicationBuilder WithIosKeychainSecurityGroup(string keychainSecurityGroup) => this;

        public PublicClientApplicationBuilder WithRedirectUri(string redirectUri) => this;

        public PublicClientApplicationBuilder WithDefaultRedirectUri() => this;

        public PublicClientApplicationBuilder WithParentActivityOrWindow(Func<object> parentActivityOrWindowFunc) => this;

        public IPublicClientApplication Build()
        {
            if (string.IsNullOrWhiteSpace(_options.ClientId))
                throw new MsalClientException("no_client_id", "No ClientId was specified.");

            return new PublicClientApplication(_options.ClientId, string.IsNullOrWhiteSpace(_options.TenantId) ? "common" : _options.TenantId);
        }
    }
}
