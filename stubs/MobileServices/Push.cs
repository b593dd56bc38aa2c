// Replacement for Microsoft.Azure.Mobile.Client (not served here): push registration of this installation
// with the backend.
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices
{
    /// <summary>
    /// Stores and removes this installation's push channel (and templates) at <c>push/installations/{installationId}</c>.
    /// </summary>
    public class Push
    {
        private readonly MobileServiceClient _client;

        internal Push(MobileServiceClient client)
        {
            _client = client;
        }

        public Task RegisterAsync(string registrationId)
        {
            return RegisterAsync(registrationId, null);
        }

        public Task RegisterAsync(string registrationId, JObject templates)
        {
            var installation = new JObject
            {
                ["installationId"] = _client.InstallationId,
                ["platform"] = "gcm",
                ["pushChannel"] = registrationId
            };
            if (templates != null)
                installation["templates"] = templates;
            return _client.SendAsync(HttpMethod.Put, "push/installations/" + _client.InstallationId, installation.ToString(Formatting.None), CancellationToken.None);
        }

        public Task UnregisterAsync()
        {
            return _client.SendAsync(HttpMethod.Delete, "push/installations/" + _client.InstallationId, null, CancellationToken.None);
        }
    }
}
