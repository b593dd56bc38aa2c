/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserOverviewPage: Base.BaseContentPage
    {
		public UserOverviewPage()
		{
			// Loads the XAML-defined controls; named elements are null until this runs.
			InitializeComponent();
		}
    }
}
