namespace TalveNex.TimeManagerApp.Shared.Models
{
    /// <summary>
    /// A work site (sync table WorkSiteItem); its Id is the GUID sent with a check-in.
    /// </summary>
    public sealed class WorkSiteItem : BaseItem
    {
        public string Name { get; set; }
        public string CompanyId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
