/*
 * Describes one check-in: work site, device, server and device times for the check-in, and
 * optional times for the check-out. It gives the type value equality over all seven properties, so
 * two instances holding the same data compare equal and hash alike.
 */
using System;

namespace TalveNex.TimeManagerApp.Library.ResponseObjects
{
    public sealed class CheckInItemResponse : IEquatable<CheckInItemResponse>
    {
        public string CheckInId { get; set; }
        public string WorkSiteId { get; set; }
        public string DeviceId { get; set; }
        public DateTimeOffset CheckedInAt { get; set; }
        public DateTimeOffset CheckInDeviceTime { get; set; }
        public DateTimeOffset? CheckedOutAt { get; set; }
        public DateTimeOffset? CheckOutDeviceTime { get; set; }

        /// <summary>
        /// Strings compare ordinally and case-sensitively through string.Equals. The nullable times
        /// are equal when both are null or both hold equal values. DateTimeOffset equality compares
        /// the UTC instant, so 10:00+02:00 equals 08:00+00:00.
        /// </summary>
        public bool Equals(CheckInItemResponse other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return string.Equals(CheckInId, other.CheckInId) && string.Equals(WorkSiteId, other.WorkSiteId) && string.Equals(DeviceId, other.DeviceId) && CheckedInAt.Equals(other.CheckedInAt) && CheckInDeviceTime.Equals(other.CheckInDeviceTime) && CheckedOutAt.Equals(other.CheckedOutAt) && CheckOutDeviceTime.Equals(other.CheckOutDeviceTime);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
            return obj is CheckInItemResponse s && Equals(s);
        }
        /// <summary>
        /// Folds the fields in declaration order, multiplying by 397 before each XOR. The unchecked
        /// block lets the multiplication wrap on overflow instead of throwing. Equal instances hash
        /// alike because each field's hash agrees with its Equals.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (CheckInId != null ? CheckInId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (WorkSiteId != null ? WorkSiteId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (DeviceId != null ? DeviceId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (CheckedInAt != null ? CheckedInAt.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (CheckInDeviceTime != null ? CheckInDeviceTime.GetHashCode() : 0);
                // A missing check-out time contributes 0, which matches Equals treating two nulls
                // as equal.
                hashCode = (hashCode * 397) ^ (CheckedOutAt != null ? CheckedOutAt.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (CheckOutDeviceTime != null ? CheckOutDeviceTime.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
