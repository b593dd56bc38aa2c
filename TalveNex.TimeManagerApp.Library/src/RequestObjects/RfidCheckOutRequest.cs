/*
 * Check-out by check-in id plus the RFID tag string; unlike its siblings this class is not sealed.
 */
namespace TalveNex.TimeManagerApp.Library.RequestObjects
{
    public class RfidCheckOutRequest : CheckInBaseRequest
    {
        public string CheckInId { get; set; }
        public string RfidTag { get; set; }
    }
}
