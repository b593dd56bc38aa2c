/*
 * Check-in that identifies the person by an RFID tag string alongside the work site and device
 * ids.
 */
namespace TalveNex.TimeManagerApp.Library.RequestObjects
{
    public sealed class RfidCheckInRequest : CheckInBaseRequest
    {
        public string WorkSiteId { get; set; }
        public string DeviceId { get; set; }
        public string RfidTag { get; set; }

    }
}
