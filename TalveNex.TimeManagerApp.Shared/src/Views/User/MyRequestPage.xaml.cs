/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using TalveNex.Toolkit.XamarinForms.MarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyRequestPage : ContentPage
    {
        public MyRequestPage()
        {
            // Builds the XAML-defined content; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
