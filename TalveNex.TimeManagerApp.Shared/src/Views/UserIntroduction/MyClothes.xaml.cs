/*
 * A Xamarin.Forms content page whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views.UserIntroduction
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyClothes : ContentPage
    {
        public MyClothes()
        {
            // Builds the controls declared in the XAML; without this call the page stays empty.
            InitializeComponent();
        }
    }
}
