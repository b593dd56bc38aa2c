// Replacement for Microsoft.Azure.Mobile.Client (not served here): the client that talks to the
// app's Mobile Apps backend (custom APIs, Easy Auth sign-in, sync tables, push registration).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.MobileServices.Sync;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices
{
    /// <summary>
    /// The sign-in providers of the backend's Easy Auth.
    /// </summary>
    public enum MobileServiceAuthenticationProvider
    {
        WindowsAzureActiveDirectory
    }

    /// <summary>
    /// A user signed in to the backend.
    /// </summary>
    public class MobileServiceUser
    {
        public MobileServiceUser(string userId)
        {
            UserId = userId;
        }

        public string UserId { get; set; }

        /// <summary>
        /// The backend's token, sent as <c>X-ZUMO-AUTH</c>.
        /// </summary>
        public string MobileServiceAuthenticationToken { get; set; }
    }

    /// <summary>
    /// The client members the app uses through the interface.
    /// </summary>
    public interface IMobileServiceClient
    {
        MobileServiceUser CurrentUser { get; set; }

        string InstallationId { get; }

        IMobileServiceSyncContext SyncContext { get; }

        IMobileServiceSyncTable<T> GetSyncTable<T>();

        Task<MobileServiceUser> LoginAsync(MobileServiceAuthenticationProvider provider, JObject token);

        Task LogoutAsync();

        Task<T> InvokeApiAsync<T>(string apiName, HttpMethod method, IDictionary<string, string> parameters, CancellationToken cancellationToken = default);

        Task<U> InvokeApiAsync<T, U>(string apiName, T body);
    }

    /// <summary>
    /// Client of the backend at the given URL. Every request goes through the given handlers, in order,
    /// and carries the API version, the installation id and, when a user is signed in, the user's token.
    /// </summary>
    public class MobileServiceClient : IMobileServiceClient, IDisposable
    {
        private static readonly object InstallationIdLock = new object();
        private static string _installationId;
        private static string _installationIdFile;
        private static readonly JsonSerializerSettings ApiSerializerSettings = new JsonSerializerSettings();
        private readonly HttpMessageInvoker _http;

        public MobileServiceClient(Uri mobileAppUri, params HttpMessageHandler[] handlers)
        {
            if (mobileAppUri == null) { throw new ArgumentNullException(nameof(mobileAppUri)); }
            MobileAppUri = mobileAppUri.AbsoluteUri.EndsWith("/") ? mobileAppUri : new Uri(mobileAppUri.AbsoluteUri + "/");

            // Chain the handlers in the given order in front of the network handler.
            HttpMessageHandler inner = new DeviceNetworkHandler { InnerHandler = new HttpClientHandler() };
            foreach (var handler in Enumerable.Reverse(handlers ?? new HttpMessageHandler[0]))
            {
                if (handler is DelegatingHandler delegating)
                {
                    delegating.InnerHandler = inner;
                    inner = delegating;
                }
                else
                {
                    throw new ArgumentException("Every handler must be a DelegatingHandler.", nameof(handlers));
                }
            }
            _http = new HttpMessageInvoker(inner, true);
            SyncContext = new MobileServiceSyncContext(this);
        }

        /// <summary>
        /// The app's data folder, where the local store lives.
        /// </summary>
        public static string DefaultDatabasePath => DataFolder.Path;

        /// <summary>
        /// The backend's base URL (ends with a slash).
        /// </summary>
        public Uri MobileAppUri { get; }

        public MobileServiceUser CurrentUser { get; set; }

        /// <summary>
        /// Stable id of this installation, kept in the app's data folder (file <c>installation-id</c>).
        /// </summary>
        public string InstallationId
        {
            get
            {
                lock (InstallationIdLock)
                {
                    var file = Path.Combine(DataFolder.Path, "installation-id");
                    if (_installationId == null || _installationIdFile != file)
                    {
                        _installationIdFile = file;
                        _installationId = File.Exists(file) ? File.ReadAllText(file).Trim() : null;
                        if (string.IsNullOrEmpty(_installationId))
                        {
                            _installationId = Guid.NewGuid().ToString();
                            File.WriteAllText(file, _installationId);
                        }
                    }
                    return _installationId;
                }
            }
        }

        public IMobileServiceSyncContext SyncContext { get; }

        public IMobileServiceSyncTable<T> GetSyncTable<T>()
        {
            return new MobileServiceSyncTable<T>(this, (MobileServiceSyncContext)SyncContext);
        }

        /// <summary>
        /// Signs in with the provider's token (<c>access_token</c>, <c>id_token</c>) and makes the result the current user.
        /// </summary>
        public async Task<MobileServiceUser> LoginAsync(MobileServiceAuthenticationProvider provider, JObject token)
        {
            if (token == null) { throw new ArgumentNullException(nameof(token)); }
            var text = await SendAsync(HttpMethod.Post, ".auth/login/" + ProviderPath(provider), token.ToString(Formatting.None), CancellationToken.None).ConfigureAwait(false);
            var result = JObject.Parse(text);
            CurrentUser = new MobileServiceUser((string)result["user"]?["userId"])
            {
                MobileServiceAuthenticationToken = (string)result["authenticationToken"]
            };
            return CurrentUser;
        }

        /// <summary>
        /// Forgets the current user.
        /// </summary>
        public Task LogoutAsync()
        {
            CurrentUser = null;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Calls <c>api/{apiName}</c> with the given query parameters and returns the JSON result as <typeparamref name="T"/>.
        /// </summary>
        public async Task<T> InvokeApiAsync<T>(string apiName, HttpMethod method, IDictionary<string, string> parameters, CancellationToken cancellationToken = default)
        {
            var text = await SendAsync(method, "api/" + apiName + QueryString(parameters), null, cancellationToken).ConfigureAwait(false);
            return string.IsNullOrEmpty(text) ? default : JsonConvert.DeserializeObject<T>(text, ApiSerializerSettings);
        }

        /// <summary>
        /// Posts <paramref name="body"/> as JSON to <c>api/{apiName}</c> and returns the JSON result as <typeparamref name="U"/>.
        /// </summary>
        public async Task<U> InvokeApiAsync<T, U>(string apiName, T body)
        {
            var text = await SendAsync(HttpMethod.Post, "api/" + apiName, JsonConvert.SerializeObject(body, ApiSerializerSettings), CancellationToken.None).ConfigureAwait(false);
            return string.IsNullOrEmpty(text) ? default : JsonConvert.DeserializeObject<U>(text, ApiSerializerSettings);
        }

        /// <summary>
        /// The push registration of this installation.
        /// </summary>
        public Push GetPush()
        {
            return new Push(this);
        }

        public void Dispose()
        {
            _http.Dispose();
        }

        /// <summary>
        /// Sends a request relative to the backend URL and returns the response body; a non-success status
        /// throws <see cref="MobileServiceInvalidOperationException"/>.
        /// </summary>
        internal async Task<string> SendAsync(HttpMethod method, string relativeUri, string jsonBody, CancellationToken cancellationToken)
        {
            var request = new HttpRequestMessage(method, new Uri(MobileAppUri, relativeUri));
            request.Headers.TryAddWithoutValidation("ZUMO-API-VERSION", "2.0.0");
            request.Headers.TryAddWithoutValidation("X-ZUMO-INSTALLATION-ID", InstallationId);
            if (!string.IsNullOrEmpty(CurrentUser?.MobileServiceAuthenticationToken))
                request.Headers.TryAddWithoutValidation("X-ZUMO-AUTH", CurrentUser.MobileServiceAuthenticationToken);
            request.Headers.TryAddWithoutValidation("Accept", "application/json");
            if (jsonBody != null)
                request.Content = new StringContent(jsonBody, Encoding.UTF8, "application/json");

            var response = await _http.SendAsync(request, cancellationToken).ConfigureAwait(false);
            if (response == null)
                throw new MobileServiceInvalidOperationException("The request could not be completed: no response.", request, null, null);

            var text = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
                return text;

            JObject value = null;
            try
            {
                value = string.IsNullOrWhiteSpace(text) ? null : JToken.Parse(text) as JObject;
            }
            catch (JsonException)
            {
            }
            var message = (string)value?["message"] ?? (string)value?["error"]
                ?? $"The request could not be completed. ({(int)response.StatusCode} {response.ReasonPhrase})";
            throw new MobileServiceInvalidOperationException(message, request, response, value);
        }

        private static string ProviderPath(MobileServiceAuthenticationProvider provider)
        {
            switch (provider)
            {
                case MobileServiceAuthenticationProvider.WindowsAzureActiveDirectory:
                    return "aad";
                default:
                    throw new ArgumentOutOfRangeException(nameof(provider));
            }
        }

        private static string QueryString(IDictionary<string, string> parameters)
        {
            if (parameters == null || parameters.Count == 0)
                return string.Empty;
            return "?" + string.Join("&", parameters.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
        }
    }

    /// <summary>
    /// The phone's network: while the device's network is off (Xamarin.Essentials stand-in), a request fails
    /// as it does on a device without a connection.
    /// </summary>
    internal sealed class DeviceNetworkHandler : DelegatingHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (Xamarin.Essentials.Connectivity.NetworkAccess != Xamarin.Essentials.NetworkAccess.Internet)
                return Task.FromException<HttpResponseMessage>(new HttpRequestException("The device has no network connection."));
            return base.SendAsync(request, cancellationToken);
        }
    }

    /// <summary>
    /// The app's data folder: <c>TIMEMANAGER_DATA_DIR</c>, else <c>~/.local/share/timemanager</c>.
    /// </summary>
    internal static class DataFolder
    {
        public static string Path
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("TIMEMANAGER_DATA_DIR");
                if (string.IsNullOrWhiteSpace(path))
                    path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "timemanager");
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
