/*
 * Code-behind for a compiled XAML page built on BaseContentPage; it only loads its markup.
 */
using TalveNex.TimeManagerApp.Shared.Views.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInOutOverview : BaseContentPage
    {
        public CheckInOutOverview()
        {
            // Builds the controls declared in the paired XAML, without which the page stays empty.
            InitializeComponent();
        }
    }
}
