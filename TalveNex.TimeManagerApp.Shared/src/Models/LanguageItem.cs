namespace TalveNex.TimeManagerApp.Shared.Models
{
    /// <summary>
    /// A language (sync table LanguageItem).
    /// </summary>
    public sealed class LanguageItem : BaseItem
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
