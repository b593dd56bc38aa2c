using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

using Xamarin.Forms;
using Xamarin.Essentials;
using Xamarin.Forms.Internals;

using Acr.UserDialogs;

using TalveNex.Toolkit.TalveNex.Messaging;
using TalveNex.TimeManagerApp.Shared.Controls;
using TalveNex.Toolkit.XamarinForms;
using TalveNex.TimeManagerApp.Shared.Models.User;
using TalveNex.TimeManagerApp.Shared.Markup;
using TalveNex.Toolkit.Update;
using TalveNex.Toolkit.TalveNex.TimeApp;
using TalveNex.Toolkit.TalveNex.Serial;
using TalveNex.Toolkit.TalveNex;
using TalveNex.TimeManagerApp.Shared.Controls.Maps;
using TalveNex.TimeManagerApp.Shared.Devices;

namespace TalveNex.TimeManagerApp.Shared.Views.User
{
    public partial class ComponentExplanationPage : ContentPage
    {
        public ComponentExplanationPage()
        {
            // Builds the page from its XAML, the source of its only content, one large label;
            // without this call the page renders empty.
            InitializeComponent();
        }
    }
}
