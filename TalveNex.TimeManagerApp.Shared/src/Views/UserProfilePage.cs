/*
 * A page whose layout is declared in XAML and compiled at build time.
 */
using TalveNex.TimeManagerApp.Shared.Views.Base;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserProfilePage : BaseContentPage
    {
        public UserProfilePage()
        {
            // Builds the controls declared in XAML, so it must run before they are used.
            InitializeComponent();
        }
    }
}
