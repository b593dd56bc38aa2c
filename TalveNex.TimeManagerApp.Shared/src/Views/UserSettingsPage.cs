/*
 * Declares a page whose XAML is compiled at build time and loaded when the page is constructed.
 */
namespace TalveNex.TimeManagerApp.Shared.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserSettingsPage : Base.BaseContentPage
	{
        public UserSettingsPage ()
		{
            // Builds the XAML-declared controls; named elements stay null until this call runs.
            InitializeComponent();
		}
	}
}
