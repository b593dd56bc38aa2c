using System;

namespace TalveNex.TimeManagerApp.Shared.Models
{
    /// <summary>
    /// A trip of the trip meter (sync table UserTripItem). PointCount and TravelDistance are -1 while
    /// the trip is unfinished; TravelDistance is in kilometres.
    /// </summary>
    public sealed class UserTripItem : BaseItem
    {
        public DateTimeOffset TripStart { get; set; }
        public DateTimeOffset TripEnd { get; set; }
        public double DesiredAccuracy { get; set; }
        public int PointCount { get; set; }
        public double TravelDistance { get; set; }
        public string TripRole { get; set; }
    }
}
