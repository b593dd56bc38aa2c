using System;
using TalveNex.TimeManagerApp.Library.Models;

namespace TalveNex.TimeManagerApp.Shared.Models
{
    /// <summary>
    /// A recorded point of a trip (sync table TripPositionItem), linked to its trip by TripId.
    /// </summary>
    public sealed class TripPositionItem : BaseItem
    {
        public string TripId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public double Accuracy { get; set; }
        public double AltitudeAccuracy { get; set; }
        public double Heading { get; set; }
        public double Speed { get; set; }
        public DateTimeOffset GpsTimestamp { get; set; }
        public DateTimeOffset DeviceTimestamp { get; set; }

        /// <summary>
        /// A new point (without id and trip) from a position.
        /// </summary>
        public static explicit operator TripPositionItem(PositionModel position)
        {
            return new TripPositionItem
            {
                Latitude = position.Latitude,
                Longitude = position.Longitude,
                Altitude = position.Altitude,
                Accuracy = position.Accuracy,
                AltitudeAccuracy = position.AltitudeAccuracy,
                Heading = position.Heading,
                Speed = position.Speed,
                GpsTimestamp = position.GpsTimestamp,
                DeviceTimestamp = position.DeviceTimestamp
            };
        }
    }
}
