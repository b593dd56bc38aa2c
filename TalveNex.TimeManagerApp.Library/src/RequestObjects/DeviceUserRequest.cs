/*
 * Pairs a device id with a user name, both as unchecked strings.
 */
namespace TalveNex.TimeManagerApp.Library.RequestObjects
{
    public sealed class DeviceUserRequest
    {
        public string DeviceId { get; set; }
        public string UserName { get; set; }
    }
}
