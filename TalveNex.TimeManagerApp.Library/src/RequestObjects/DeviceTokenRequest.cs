/*
 * Carries a device's installation id, device id, device type and app version as plain strings,
 * with no validation.
 */
namespace TalveNex.TimeManagerApp.Library.RequestObjects
{
    public sealed class DeviceTokenRequest
    {
        public string InstallationId { get; set; }
        public string DeviceId { get; set; }
        public string DeviceType { get; set; }
        public string AppVersion { get; set; }
    }
}
