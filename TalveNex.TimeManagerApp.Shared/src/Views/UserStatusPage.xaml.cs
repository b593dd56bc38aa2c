/*
 * Code-behind for a page built from compiled XAML, derived from BaseContentPage.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using TalveNex.TimeManagerApp.Shared.Views.Base;
using TalveNex.TimeManagerApp.Shared.ViewModels;


namespace TalveNex.TimeManagerApp.Shared.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class UserStatusPage : BaseContentPage
	{
		public UserStatusPage()
		{
			// Builds the controls declared in the page's XAML; without it the page stays empty.
			InitializeComponent();
		}
	}
}
