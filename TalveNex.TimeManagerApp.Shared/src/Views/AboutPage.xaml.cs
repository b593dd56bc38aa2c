/*
 * Code-behind for a page whose XAML markup is compiled ahead of time and loaded on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : Base.BaseContentPage
    {
        public AboutPage()
        {
            // Builds the controls declared in the XAML, so they exist only after this call.
            InitializeComponent();
        }    
    }
}
