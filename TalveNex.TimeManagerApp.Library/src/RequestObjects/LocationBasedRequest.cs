/*
 * Base for requests that carry a position reading: latitude, longitude, altitude, their
 * accuracies, heading and speed as doubles. It also keeps separate timestamps for when the
 * location was taken and for the device's own clock.
 */
using System;

namespace TalveNex.TimeManagerApp.Library.RequestObjects
{
    public abstract class LocationBasedRequest
    {
        public double Latitude { get;  set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public double Accuracy { get; set; }
        public double AltitudeAccuracy { get; set; }
        public double Heading { get; set; }
        public double Speed { get; set; }
        public DateTimeOffset LocationTimeStamp { get; set; }
        public DateTimeOffset DeviceTimeStamp { get; set; }
    }
}
