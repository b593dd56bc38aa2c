using TalveNex.TimeManagerApp.Shared.Enums;

namespace TalveNex.TimeManagerApp.Shared.Models
{
    /// <summary>
    /// An entry of the side menu.
    /// </summary>
    public sealed class HomeMenuItem
    {
        public MenuItemType Id { get; set; }
        public string Title { get; set; }
    }
}
