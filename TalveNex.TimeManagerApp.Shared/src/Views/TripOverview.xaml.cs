/*
 * Code-behind for a Xamarin.Forms page deriving from BaseContentPage, with its XAML layout
 * compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TalveNex.TimeManagerApp.Shared.Views.Base;
using TalveNex.TimeManagerApp.Shared.ViewModels;
using TalveNex.Toolkit.XamarinForms.MarkupExtensions;

namespace TalveNex.TimeManagerApp.Shared.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TripOverview : BaseContentPage
    {
        public TripOverview()
        {
			// Builds the XAML-declared controls; named elements stay null until this call, so
			// later constructor code must follow it.
			InitializeComponent();
             
        }
    }

}
