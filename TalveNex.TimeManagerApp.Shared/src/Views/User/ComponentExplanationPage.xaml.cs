/*
 * Code-behind for a Xamarin.Forms content page that only loads its XAML layout and adds no logic.
 */
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

using Xamarin.Forms;
using Xamarin.Essentials;
using Xamarin.Forms.Internals;

using Acr.UserDialogs;

using TalveNex.TimeManagerApp.Shared.Controls;
using TalveNex.Toolkit.XamarinForms;

namespace TalveNex.TimeManagerApp.Shared.Views.User
{
    public partial class ComponentExplanationPage : ContentPage
    {
        public ComponentExplanationPage()
        {
            // Builds the page's elements from its XAML markup; without this call the page shows
            // nothing.
            InitializeComponent();
        }
    }
}
