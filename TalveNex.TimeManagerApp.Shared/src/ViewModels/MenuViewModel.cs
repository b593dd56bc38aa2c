/*
 * Supplies the navigation menu entries as a fixed array of seven HomeMenuItem values, each pairing
 * a MenuItemType with its display title.
 */
using System.Collections.Generic;
using TalveNex.TimeManagerApp.Shared.Enums;
using TalveNex.TimeManagerApp.Shared.Models;

namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
    public sealed class MenuViewModel : BaseViewModel
    {
        /// <summary>
        /// Array order is the order callers enumerate, and the debug entries are part of it.
        /// </summary>
        private readonly HomeMenuItem[] _menuItems =
        {
            new HomeMenuItem {Id = MenuItemType.Browse, Title = "Home"},
            new HomeMenuItem {Id = MenuItemType.Settings, Title = "Instellingen"},
            new HomeMenuItem {Id = MenuItemType.Logout, Title = "Afmelden"},
            new HomeMenuItem {Id = MenuItemType.About, Title = "Over Selvazo werkt"},
            new HomeMenuItem {Id = MenuItemType.Debug, Title = "Debug"},
            new HomeMenuItem {Id = MenuItemType.DebugTripData, Title = "Debug tripdata"},
            new HomeMenuItem {Id = MenuItemType.SyncDebug, Title = "Sync debug"}
        };

        public MenuViewModel()
        {
        }

        /// <summary>
        /// Returns the same array instance on every read; nothing filters or rebuilds it.
        /// </summary>
        public IEnumerable<HomeMenuItem> MenuItems => _menuItems;

        protected override void OnPageAppearing()
        {
            base.OnPageAppearing();
        }

        protected override void OnPageDisappearing()
        {
            base.OnPageDisappearing();
        }
    }
}
