/*
 * Xamarin.Forms profile page whose layout is compiled from its XAML at build time.
 */
namespace TalveNex.TimeManagerApp.Shared.Views.User {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyProfilePage: ContentPage {
        public MyProfilePage() {
            // Named XAML elements stay null until this call builds them.
            InitializeComponent();
        }
    }
}
