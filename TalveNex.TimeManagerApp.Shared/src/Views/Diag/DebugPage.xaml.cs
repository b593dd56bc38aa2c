/*
 * Code-behind for a diagnostics page whose XAML is compiled at build time; the class adds no
 * behavior beyond loading it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using TalveNex.TimeManagerApp.Shared.ViewModels.Diag;
using TalveNex.TimeManagerApp.Shared.Views.Base;

namespace TalveNex.TimeManagerApp.Shared.Views.Diag
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DebugPage : BaseContentPage
    {
        
        public DebugPage()
        {
            // Builds the controls declared in the XAML; without this call the page stays empty.
            InitializeComponent ();
        }
        
    }
    
}
