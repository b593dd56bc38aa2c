/*
 * Links an RFID tag string to a user name and display name, with no location data.
 */
namespace TalveNex.TimeManagerApp.Library.RequestObjects
{
    public sealed class RfidRegisterTagRequest
    {
        public string Username { get; set; }
        public string DisplayName { get; set; }
        public string RfidTag { get; set; }
    }
}
