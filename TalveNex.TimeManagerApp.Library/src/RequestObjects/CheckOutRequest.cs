/*
 * Closes a check-in named by its id string, carrying the same location and device-time fields.
 */
namespace TalveNex.TimeManagerApp.Library.RequestObjects
{
    public sealed class CheckOutRequest : CheckInBaseRequest
    {
        public string CheckInId { get; set; }
    }
}
