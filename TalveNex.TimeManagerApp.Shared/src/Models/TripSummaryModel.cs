using System;
using System.Collections.Generic;
using TalveNex.TimeManagerApp.Library.Models;

namespace TalveNex.TimeManagerApp.Shared.Models
{
    /// <summary>
    /// A trip as saved in a TripLog-*.json file, with its points.
    /// </summary>
    public sealed class TripSummaryModel
    {
        public DateTimeOffset TripStart { get; set; }
        public DateTimeOffset TripEnd { get; set; }
        public double DesiredAccuracy { get; set; }
        public int PointCount { get; set; }
        public double TravelDistance { get; set; }
        public string TripRole { get; set; }
        public List<PositionModel> TripData { get; set; } = new List<PositionModel>();
    }
}
