/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace TalveNex.TimeManagerApp.Shared.Views.User {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyTripsPage : ContentPage {

        public MyTripsPage() {
            // Builds the controls declared in XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
