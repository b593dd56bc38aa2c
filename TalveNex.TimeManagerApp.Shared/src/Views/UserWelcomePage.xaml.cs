/*
 * Xamarin.Forms page built on BaseContentPage whose code-behind only loads its compiled XAML
 * layout.
 */
using TalveNex.TimeManagerApp.Shared.ViewModels;
using TalveNex.TimeManagerApp.Shared.Views.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserWelcomePage : BaseContentPage
    {
        public UserWelcomePage()
        {
            // Builds the controls declared in XAML; without this call the page stays empty.
            InitializeComponent();
        }
    }
}
