/*
 * Declares a page whose XAML markup is compiled at build time and loaded when the page is
 * constructed.
 */
namespace TalveNex.TimeManagerApp.Shared.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    using TalveNex.TimeManagerApp.Shared.Views.Base;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : BaseContentPage
    {
        public LoginPage()
        {
            // Builds the controls declared in the paired XAML; without this call the page shows
            // nothing.
            this.InitializeComponent();
        }
    }
}
