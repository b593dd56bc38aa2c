/*
 * Code-behind for a page whose UI is declared in XAML and compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TalveNex.TimeManagerApp.Shared.Views.Base;

namespace TalveNex.TimeManagerApp.Shared.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LogoutPage : BaseContentPage
    {
        public LogoutPage()
        {
            // Builds the XAML-declared controls; fields for named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
