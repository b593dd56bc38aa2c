/*
 * Refers to an existing check-in by its id string, reusing the shared location and time fields.
 */
namespace TalveNex.TimeManagerApp.Library.RequestObjects
{
    public sealed class CheckInUpdateRequest : CheckInBaseRequest
    {
        public string CheckInId { get; set; }
    }
}
