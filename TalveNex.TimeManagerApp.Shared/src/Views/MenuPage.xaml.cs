using TalveNex.TimeManagerApp.Shared.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views
{
    /// <summary>
    /// The flyout of <see cref="MainPage"/>: lists the menu items and lets MainPage navigate to the chosen one.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuPage : ContentPage
    {
        public MenuPage()
        {
            InitializeComponent();
        }

        private async void OnMenuItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (!(e.SelectedItem is HomeMenuItem item))
                return;

            // Cleared so the same item can be chosen again later.
            MenuItemsListView.SelectedItem = null;
            await ((MainPage)Application.Current.MainPage).NavigateFromMenu((int)item.Id);
        }
    }
}
