using System;

namespace TalveNex.TimeManagerApp.Shared.Models
{
    /// <summary>
    /// A check-in (sync table CheckInItem).
    /// </summary>
    public sealed class CheckInItem : BaseItem
    {
        public string WorkSiteId { get; set; }
        public string DeviceId { get; set; }
        public DateTimeOffset CheckedInAt { get; set; }
        /// <summary>
        /// This is nullable, unlike CheckedInAt. Neither field takes part in BaseItem equality.
        /// </summary>
        public DateTimeOffset? CheckedOutAt { get; set; }
    }
}
