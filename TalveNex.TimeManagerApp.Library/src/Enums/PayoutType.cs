/*
 * Payout choices, each with a Dutch display label in its Description attribute, with None as the
 * zero default.
 */
using System.ComponentModel;

namespace TalveNex.TimeManagerApp.Library.Enums
{
    public enum PayoutType
    {
        [Description("Geen")]
        None = 0,
        [Description("Tijd voor tijd")]
        TimeForTime,
        [Description("Uitbetalen")]
        Payout
    }
}
