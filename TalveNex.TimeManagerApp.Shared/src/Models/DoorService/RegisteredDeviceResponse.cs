namespace TalveNex.TimeManagerApp.Shared.Models.DoorService
{
    /// <summary>
    /// The door service's answer to a registration: its id of the device and the device's UID.
    /// </summary>
    public sealed class RegisteredDeviceResponse
    {
        public string Id { get; set; }
        public string Uid { get; set; }
    }
}
