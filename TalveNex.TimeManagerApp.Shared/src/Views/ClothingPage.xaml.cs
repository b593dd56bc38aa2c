/*
 * Code-behind for a XAML-defined page that builds on the shared base content page.
 */
using TalveNex.TimeManagerApp.Shared.Views.Base;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClothingPage : BaseContentPage
    {
        public ClothingPage()
        {
            // Loads the layout declared in XAML, so named controls exist only after this call.
            InitializeComponent();
        }
    }
}
