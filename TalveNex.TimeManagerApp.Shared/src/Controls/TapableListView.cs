using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.WindowsSpecific;

namespace TalveNex.TimeManagerApp.Shared.Controls
{
	/// <inheritdoc />
	public class TapableListView : Xamarin.Forms.ListView
	{
		/// <summary>
		/// Identifies the <c>ItemTappedCommand</c> bindable property.
		/// </summary>
		public static BindableProperty ItemTappedCommandProperty = BindableProperty.Create(nameof(ItemTappedCommand), typeof(object), typeof(TapableListView), null, BindingMode.OneWay);

		/// <summary>
		/// Accessible selection mode only affects Windows; other platforms ignore it.
		/// </summary>
		public TapableListView()
		{
			Xamarin.Forms.PlatformConfiguration.WindowsSpecific.ListView.SetSelectionMode(this, Xamarin.Forms.PlatformConfiguration.WindowsSpecific.ListViewSelectionMode.Accessible);
			ItemTapped += OnItemTapped;
		}

		/// <summary>
		/// Gets or sets a commad to be invoked when a ListView item gets tapped.
		/// </summary>
		public ICommand ItemTappedCommand
		{
			get => (ICommand)GetValue(ItemTappedCommandProperty);
			set => SetValue(ItemTappedCommandProperty, value);
		}

		void OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			// The command is checked and executed with the tapped item, so
			// CanExecute and Execute receive the same argument.
			if (e.Item == null || ItemTappedCommand == null || !ItemTappedCommand.CanExecute(e.Item))
			{
				return;
			}

			ItemTappedCommand.Execute(e.Item);
			// Clears the selection so tapping the same item again raises ItemTapped again.
			SelectedItem = null;
		}
	}
}
