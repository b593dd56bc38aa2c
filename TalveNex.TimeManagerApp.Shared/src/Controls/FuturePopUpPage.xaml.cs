/*
 * Xamarin.Forms page whose content is defined entirely in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FuturePopUpPage : ContentPage
    {
        public FuturePopUpPage()
        {
            // Builds the controls declared in XAML; they don't exist before this call.
            InitializeComponent();
        }
    }
}
