using System;

namespace TalveNex.TimeManagerApp.Shared.Models
{
    /// <summary>
    /// A position sent with a check-in update (sync table LocationUpdateItem).
    /// </summary>
    public sealed class LocationUpdateItem : BaseItem
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public double Accuracy { get; set; }
        public double AltitudeAccuracy { get; set; }
        public double Heading { get; set; }
        public double Speed { get; set; }
        public DateTimeOffset LocationTimeStamp { get; set; }
    }
}
