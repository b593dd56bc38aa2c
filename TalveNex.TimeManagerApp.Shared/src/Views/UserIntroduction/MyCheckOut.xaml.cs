/*
 * Xamarin.Forms page whose layout comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views.UserIntroduction
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyCheckOut : ContentPage
    {
        public MyCheckOut()
        {
            // Without this call, the controls declared in XAML never load.
            InitializeComponent();
        }
    }
}
