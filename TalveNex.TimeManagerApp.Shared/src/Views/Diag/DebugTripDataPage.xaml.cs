/*
 * Code-behind for a XAML page that adds nothing to BaseContentPage beyond loading its compiled
 * markup.
 */
using TalveNex.TimeManagerApp.Shared.ViewModels.Diag;
using TalveNex.TimeManagerApp.Shared.Views.Base;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views.Diag
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class DebugTripDataPage : BaseContentPage
  {
    public DebugTripDataPage()
    {
      // Builds the controls declared in the XAML; without this call the page stays empty.
      InitializeComponent();
    }
  }
}
