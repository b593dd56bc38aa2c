using System;
using TalveNex.TimeManagerApp.Library.Enums;

namespace TalveNex.TimeManagerApp.Shared.Models
{
    /// <summary>
    /// An update of a check-in (sync table CheckInUpdateItem).
    /// </summary>
    public sealed class CheckInUpdateItem : BaseItem
    {
        public string CheckInId { get; set; }
        public CheckInUpdateType UpdateType { get; set; }
        public DateTimeOffset UpdatedOn { get; set; }
    }
}
