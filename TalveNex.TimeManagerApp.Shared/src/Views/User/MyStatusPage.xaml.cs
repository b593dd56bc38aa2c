/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyStatusPage : ContentPage
    {
        public MyStatusPage()
        {
            // Creates the XAML-declared controls, so code using them must follow this call.
            InitializeComponent();
        }
    }
}
