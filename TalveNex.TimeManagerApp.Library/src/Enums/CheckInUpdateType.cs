/*
 * Flag values for a check-in update; LocationUpdate and CheckedOut are masks combining several
 * bits rather than single states.
 */
using System;

namespace TalveNex.TimeManagerApp.Library.Enums
{
    [Flags]
    public enum CheckInUpdateType
    {
        None = 0,
        CheckIn = 1,
        LocationError = 1 << 1,
        LocationChanged = LocationError << 1,
        LocationUpdate = LocationError | LocationChanged,
        CheckedOutByUser = LocationChanged << 1,
        CheckedOutByExpiration = CheckedOutByUser << 1,
        CheckedOutByLocation = CheckedOutByExpiration << 1,
        /// <summary>
        /// Equals 56 (8|16|32), so HasFlag(CheckedOut) is true only when all three checkout reasons
        /// are set; a bitwise AND against it matches any one.
        /// </summary>
        CheckedOut = CheckedOutByUser | CheckedOutByExpiration | CheckedOutByLocation
    }
}
