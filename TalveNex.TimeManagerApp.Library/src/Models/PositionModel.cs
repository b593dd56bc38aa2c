/*
 * A mutable record of one GPS reading with value-based equality. Equals checks all nine properties
 * in turn, while GetHashCode combines only four of them. This keeps the two consistent, because
 * models that are equal on all nine values also match on those four. The class is sealed, so no
 * subclass can widen the comparison.
 */
using System;

namespace TalveNex.TimeManagerApp.Library.Models
{
    /// <summary>
    /// A GPS fix as the app stores it: GpsTimestamp is the fix time, DeviceTimestamp when the app saw it.
    /// Two models are equal when all their values are equal.
    /// </summary>
    public sealed class PositionModel : IEquatable<PositionModel>
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public double Accuracy { get; set; }
        public double AltitudeAccuracy { get; set; }
        public double Heading { get; set; }
        public double Speed { get; set; }
        public DateTimeOffset GpsTimestamp { get; set; }
        public DateTimeOffset DeviceTimestamp { get; set; }

        public bool Equals(PositionModel other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            // double.Equals treats two NaN values as equal, unlike ==, so two models whose Heading
            // is NaN can still compare as equal. DateTimeOffset.Equals compares instants, so
            // 10:00+01:00 and 09:00+00:00 count as the same time.
            return Latitude.Equals(other.Latitude) && Longitude.Equals(other.Longitude) && Altitude.Equals(other.Altitude) && Accuracy.Equals(other.Accuracy) && AltitudeAccuracy.Equals(other.AltitudeAccuracy) && Heading.Equals(other.Heading) && Speed.Equals(other.Speed) && GpsTimestamp.Equals(other.GpsTimestamp) && DeviceTimestamp.Equals(other.DeviceTimestamp);
        }

        public override bool Equals(object obj)
        {
            // A null obj, or one of another type, fails the pattern match and yields false.
            return obj is PositionModel p && Equals(p);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiplications wrap around on overflow instead of throwing.
            unchecked
            {
                var hashCode = Latitude.GetHashCode();
                // Multiplying by 397 before each XOR makes the position of each value affect the
                // result, so swapping Latitude and Longitude usually gives a different hash.
                hashCode = (hashCode * 397) ^ Longitude.GetHashCode();
                hashCode = (hashCode * 397) ^ GpsTimestamp.GetHashCode();
                // Altitude, accuracy, heading and speed are left out of the hash. Models that
                // differ only in those values share a hash and are told apart only by Equals.
                hashCode = (hashCode * 397) ^ DeviceTimestamp.GetHashCode();
                return hashCode;
            }
        }
    }
}
