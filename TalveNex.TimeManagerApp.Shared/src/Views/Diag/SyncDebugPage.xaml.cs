/*
 * Page class whose constructor builds its view from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using TalveNex.TimeManagerApp.Shared.Views.Base;

namespace TalveNex.TimeManagerApp.Shared.Views.Diag
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SyncDebugPage : BaseContentPage
    {
        public SyncDebugPage ()
        {
            // Creates the controls declared in the page's XAML; skipping this leaves the page
            // empty.
            InitializeComponent ();
        }
    }
}
