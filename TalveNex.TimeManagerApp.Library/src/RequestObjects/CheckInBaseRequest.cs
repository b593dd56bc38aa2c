/*
 * Adds the device's clock time, an initiator string and the app version to the inherited location
 * fields.
 */
using System;

namespace TalveNex.TimeManagerApp.Library.RequestObjects
{
    public abstract class CheckInBaseRequest : LocationBasedRequest
    {
        public DateTimeOffset DeviceDateTime { get; set; }
        public string Initiator { get; set; }
        public string AppVersion { get; set; }
    }
}
