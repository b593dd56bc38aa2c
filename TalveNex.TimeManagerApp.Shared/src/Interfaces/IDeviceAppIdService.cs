/*
 * Declares a device Id, an IsDevice flag, and app-id generation with optional prefix and suffix.
 */
namespace TalveNex.TimeManagerApp.Shared.Interfaces
{
    public interface IDeviceAppIdService
    {
        string Id { get; }
        string GenerateAppId(bool usingPhoneId, string prefix = null, string suffix = null);
        bool IsDevice { get; }
    }
}
