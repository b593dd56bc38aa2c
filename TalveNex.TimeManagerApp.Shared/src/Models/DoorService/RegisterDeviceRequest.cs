namespace TalveNex.TimeManagerApp.Shared.Models.DoorService
{
    /// <summary>
    /// Body of the door service's device registration.
    /// </summary>
    public sealed class RegisterDeviceRequest
    {
        public string DeviceUID { get; set; }
        public string PublicKey { get; set; }
        public string DeviceName { get; set; }
    }
}
