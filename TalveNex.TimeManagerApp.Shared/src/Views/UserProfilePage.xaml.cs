using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using TalveNex.TimeManagerApp.Shared.ViewModels;
using TalveNex.TimeManagerApp.Shared.Views.Base;

namespace TalveNex.TimeManagerApp.Shared.Views
{
	public partial class UserProfilePage : BaseContentPage
	{

	}
}
