/*
 * Approval stages numbered as powers of two, though the enum has no Flags attribute.
 */
namespace TalveNex.TimeManagerApp.Library.Enums
{
    public enum WorkApprovalStatus
    {
        None = 0,
        ManagerInitial = 1,
        ManagerApproved = 2,
        FinancialInitial = 4,
        FinancialApproved = 8
    }
}
