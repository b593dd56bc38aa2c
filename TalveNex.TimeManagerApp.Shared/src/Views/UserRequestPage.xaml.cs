/*
 * Code-behind for a page whose XAML is compiled at build time; its constructor only loads that
 * markup.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using TalveNex.TimeManagerApp.Shared.ViewModels;
using TalveNex.TimeManagerApp.Shared.Views.Base;

namespace TalveNex.TimeManagerApp.Shared.Views
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
	public partial class UserRequestPage : BaseContentPage
	{
        public UserRequestPage()
		{
			// This builds the elements declared in the XAML; code that uses them must come after
			// this call.
			InitializeComponent();
        }
	}
}
