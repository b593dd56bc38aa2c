/*
 * Code-behind for a XAML page compiled at build time; its constructor only loads the markup's
 * layout.
 */
namespace TalveNex.TimeManagerApp.Shared.Views
{
	using System.Diagnostics.CodeAnalysis;
	using TalveNex.TimeManagerApp.Shared.Views.Base;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ScheduleOverview : BaseContentPage
	{
		public ScheduleOverview()
		{
			// Builds the controls declared in the paired XAML; without it the page stays empty.
			InitializeComponent();
		}
	}
}
