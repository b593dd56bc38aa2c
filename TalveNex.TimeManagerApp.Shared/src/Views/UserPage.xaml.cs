/*
 * Code-behind for a XAML-defined page built on BaseContentPage, which loads its markup when
 * constructed.
 */
using TalveNex.TimeManagerApp.Shared.Views.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserPage : BaseContentPage
    {
        public UserPage()
        {
            // Loads the page's XAML layout; named elements from the markup exist only after this
            // call.
            InitializeComponent();
        }
    }
}
