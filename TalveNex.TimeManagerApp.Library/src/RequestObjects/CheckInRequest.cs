/*
 * Check-in request that adds work site and device identifiers, as strings, to the shared check-in
 * fields.
 */
namespace TalveNex.TimeManagerApp.Library.RequestObjects
{
    public sealed class CheckInRequest : CheckInBaseRequest
    {
        public string WorkSiteId { get; set; }
        public string DeviceId { get; set; }
    }
}
