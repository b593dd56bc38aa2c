/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views.UserIntroduction
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyCheckIn : ContentPage
    {
        public MyCheckIn()
        {
            // Builds the XAML-defined content; without this call the page shows nothing.
            InitializeComponent();
        }

    }
}
