/*
 * Newtonsoft.Json model of a user's app installation; several properties map to JSON keys that
 * differ from their C# names.
 */
using Newtonsoft.Json;

namespace TalveNex.TimeManagerApp.Library.Models
{
    public class UserInstallation
    {
        /// <summary>
        /// Read and written as "UserId", so renaming the property leaves the JSON key unchanged.
        /// </summary>
        [JsonProperty("UserId")]
        public string DeviceUserId { get; set; }

        [JsonProperty("DisplayName")]
        public string UserDisplayName { get; set; }

        [JsonProperty("UserPrincipalName")]
        public string UserPrincipalName { get; set; }

        [JsonProperty("DatabaseDeviceId")]
        public string DeviceId { get; set; }

        [JsonProperty("GeneratedDeviceId")]
        public string GeneratedDeviceId { get; set; }

        [JsonProperty("InstallationId")]
        public string InstallationId { get; set; }
    }
}
