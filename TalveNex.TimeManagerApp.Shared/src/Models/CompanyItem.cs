namespace TalveNex.TimeManagerApp.Shared.Models
{
    /// <summary>
    /// A company (sync table CompanyItem).
    /// </summary>
    public sealed class CompanyItem : BaseItem
    {
        public string Name { get; set; }
    }
}
