/*
 * Xamarin.Forms page whose constructor builds its layout from XAML.
 */
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.Views.UserIntroduction
{
  public partial class MyDoors : ContentPage
  {
    public MyDoors ()
    {
      // Named XAML elements stay null until this runs.
      InitializeComponent();
    }
  }
}
