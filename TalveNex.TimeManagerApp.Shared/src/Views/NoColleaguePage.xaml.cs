/*
 * Code-behind for a build-time-compiled XAML page that only loads its markup onto BaseContentPage.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TalveNex.TimeManagerApp.Shared.ViewModels;
using TalveNex.TimeManagerApp.Shared.Views.Base;

namespace TalveNex.TimeManagerApp.Shared.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoColleaguePage : BaseContentPage
    {
        public NoColleaguePage()
        {
            // Builds the controls declared in the XAML; it must run before any of them is used.
            InitializeComponent();
        }
    }
}
