/*
 * Code-behind for a Xamarin.Forms page whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WhereAmIPage : ContentPage
    {
        public WhereAmIPage()
        {
            // Builds the controls declared in the XAML; skipping this leaves the page blank.
            InitializeComponent();
        }

    }
}
