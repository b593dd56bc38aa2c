namespace TalveNex.TimeManagerApp.Shared.Models
{
    /// <summary>
    /// A contact (sync table ContactItem).
    /// </summary>
    public sealed class ContactItem : BaseItem
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
    }
}
