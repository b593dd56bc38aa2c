// Plain stand-in for the Azure AD sign-in service (Microsoft.Identity.Client): its account cache (msal-cache.json in the
// app's data folder) and the tokens it mints.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Microsoft.Identity.Client
{
    /// <summary>
    /// The signed-in accounts and their tokens, kept in <c>msal-cache.json</c> under env
    /// <c>TIMEMANAGER_DATA_DIR</c> (else <c>~/.local/share/timemanager</c>), so a restarted app signs in silently.
    /// </summary>
    internal static class TokenCache
    {
        static readonly object Gate = new object();

        static string FilePath =>
            Path.Combine(Environment.GetEnvironmentVariable("TIMEMANAGER_DATA_DIR") is string dir && dir.Length > 0
                ? dir
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "timemanager"), "msal-cache.json");

        public static List<CachedAccount> Load()
        {
            lock (Gate)
                return Read();
        }

        /// <summary>
        /// Applies <paramref name="change"/> to the cached accounts and saves them, unless it throws.
        /// </summary>
        public static void Update(Action<List<CachedAccount>> change)
        {
            lock (Gate)
            {
                var accounts = Read();
                change(accounts);
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonSerializer.Serialize(accounts));
            }
        }

        static List<CachedAccount> Read()
        {
            return File.Exists(FilePath) ? JsonSerializer.Deserialize<List<CachedAccount>>(File.ReadAllText(FilePath)) ?? new List<CachedAccount>() : new List<CachedAccount>();
        }
    }

    internal sealed class CachedToken
    {
        public string Scopes { get; set; }

        public string AccessToken { get; set; }

        public string IdToken { get; set; }

        public DateTimeOffset ExpiresOn { get; set; }
    }

    /// <summary>
    /// A signed-in user: name derived from the e-mail address, object id stable per address.
    /// </summary>
    internal sealed class CachedAccount
    {
        public string Username { get; set; }

        public string Name { get; set; }

        public string ObjectId { get; set; }

        public string TenantId { get; set; }

        public List<CachedToken> Tokens { get; set; } = new List<CachedToken>();

        public static CachedAccount SignIn(string username, string tenantId)
        {
            var local = username.Split('@')[0];
            var name = string.Join(" ", local.Split('.', '_', '-').Where(p => p.Length > 0).Select(p => char.ToUpperInvariant(p[0]) + p.Substring(1)));
            // Unlike Azure AD, where the directory assigns the object id, the id here is the first
            // 16 bytes of a SHA-256 hash of the lowercased address, so a given address gets the
            // same id each time it signs in.
            var hash = SHA256.HashData(Encoding.UTF8.GetBytes(username.ToLowerInvariant()));
            return new CachedAccount { Username = username, Name = name, ObjectId = new Guid(hash.AsSpan(0, 16)).ToString("D"), TenantId = tenantId };
        }

        public bool Matches(string username) => string.Equals(Username, username?.Trim(), StringComparison.OrdinalIgnoreCase);

        public IAccount ToAccount() => new Account(Username, new AccountId($"{ObjectId}.{TenantId}", ObjectId, TenantId));

        /// <summary>
        /// The account's token for <paramref name="scopes"/>; a new one when <paramref name="renew"/> is set
        /// or the cached one is missing or expires within five minutes.
        /// </summary>
        public AuthenticationResult GetToken(PublicClientApplication client, string[] scopes, bool renew)
        {
            var key = string.Join(" ", scopes.OrderBy(s => s, StringComparer.Ordinal));
            var token = Tokens.FirstOrDefault(t => t.Scopes == key);
            var source = TokenSource.Cache;
            if (renew || token == null || token.ExpiresOn <= DateTimeOffset.UtcNow.AddMinutes(5))
            {
                Tokens.Remove(token);
                Tokens.Add(token = Mint(client.ClientId, scopes, key));
                source = TokenSource.IdentityProvider;
            }

            return new AuthenticationResult(token.AccessToken, token.IdToken, ToAccount(), TenantId, token.ExpiresOn, source);
        }

        CachedToken Mint(string clientId, string[] scopes, string key)
        {
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var resource = scopes.FirstOrDefault() ?? string.Empty;
            var cut = resource.LastIndexOf('/');

            var access = Claims(cut > 0 ? resource.Substring(0, cut).TrimEnd('/') : clientId, now);
            access["scp"] = string.Join(" ", scopes.Select(s => s.Substring(s.LastIndexOf('/') + 1)));
            access["appid"] = clientId;
            access["uti"] = Guid.NewGuid().ToString("N");
            var id = Claims(clientId, now);
            id["ver"] = "2.0";

            return new CachedToken { Scopes = key, AccessToken = Jwt(access), IdToken = Jwt(id), ExpiresOn = DateTimeOffset.FromUnixTimeSeconds(now + 3600) };
        }

        JsonObject Claims(string audience, long now) => new JsonObject
        {
            ["aud"] = audience,
            ["iat"] = now,
            ["nbf"] = now,
            ["exp"] = now + 3600,
            ["upn"] = Username,
            ["preferred_username"] = Username,
            ["name"] = Name,
            ["oid"] = ObjectId,
            ["tid"] = TenantId
        };

        /// <summary>
        /// Tokens are built here with alg none, an empty signature part and a fixed one-hour
        /// lifetime, whereas MSAL receives signed tokens whose lifetime the identity provider sets.
        /// </summary>
        static string Jwt(JsonObject payload) => Base64Url("{\"typ\":\"JWT\",\"alg\":\"none\"}") + "." + Base64Url(payload.ToJsonString()) + ".";

        static string Base64Url(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
    }
}
