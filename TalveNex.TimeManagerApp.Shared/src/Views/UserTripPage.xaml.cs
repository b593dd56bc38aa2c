/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserTripPage : Base.BaseContentPage
    {
        public UserTripPage()
        {
            // Creates the elements declared in the page's XAML.
            this.InitializeComponent();
        }
    }
}
