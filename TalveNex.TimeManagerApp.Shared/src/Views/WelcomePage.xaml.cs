/*
 * Defines a page whose layout comes from XAML compiled at build time, extending the shared base
 * content page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TalveNex.TimeManagerApp.Shared.Views.Base;


namespace TalveNex.TimeManagerApp.Shared.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WelcomePage : BaseContentPage
    {
        public WelcomePage()
        {
            // Builds the controls declared in the XAML, so they exist only after this call.
            InitializeComponent();
        }
    }
}
