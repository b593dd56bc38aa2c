/*
 * Acts as the app's root flyout page and turns messages from view models into navigation. When the
 * page appears it subscribes to MessagingCenter messages, and when it disappears it removes them
 * again, so messages only drive navigation while the page is shown. Each handler either pushes a
 * page onto the NavigationPage held in Detail, or replaces Detail with a fresh root page, which
 * clears the back stack. NavigateToPage skips the push when the top page already has the requested
 * type, and logs an App Center event when it is given a name. SetDetailPage wraps plain pages in a
 * NavigationPage, which CurrentNavigationPage relies on, and then closes the flyout.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using TalveNex.Toolkit.Base.Helpers;
using TalveNex.TimeManagerApp.Shared.Enums;
using TalveNex.TimeManagerApp.Shared.EventArguments;
using TalveNex.TimeManagerApp.Shared.Extensions;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.Models;
using TalveNex.TimeManagerApp.Shared.ViewModels;
using TalveNex.TimeManagerApp.Shared.Views.Base;
using TalveNex.TimeManagerApp.Shared.Views.Diag;
using Microsoft.AppCenter.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [DesignTimeVisible(true)]
    public partial class MainPage : FlyoutPage
    {
        #region Constructors
        public MainPage()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Yields null whenever Detail is not a NavigationPage. SetDetailPage always stores one,
        /// and every push in this class dereferences this property without a null check.
        /// </summary>
        public NavigationPage CurrentNavigationPage => Detail as NavigationPage;
        #endregion Properties

        #region Methods
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // In the designer the page returns before subscribing or reading login state, so no
            // handlers are registered and no navigation happens there.
            if (DesignMode.IsDesignModeEnabled)
                return;

            InitializeNavigation();

            // A logged-in user gets Detail replaced by a new UserPage root; otherwise Detail keeps
            // whatever page it already holds.
            if (Application.Current.IsUserLoggedIn())
                SetUserPage();
        }

        protected override void OnDisappearing()
        {
            // Subscriptions are removed before the base call, mirroring OnAppearing, so a hidden
            // page no longer reacts to navigation messages.
            CleanNavigation();
            base.OnDisappearing();
        }

        private void InitializeNavigation()
        {
            // MessagingCenter matches on the sender type, the argument type and the exact message
            // string, so each of these must equal what the sending view model uses or the handler
            // never fires.
            MessagingCenter.Subscribe<WelcomeViewModel>(this, "SyvoRia-WelcomeToLogin", OnWelcomePageMessage);
            MessagingCenter.Subscribe<WelcomeViewModel>(this, "SyvoRia-WelcomeToNoColleauge", OnWelcomePageNoColleagueMessage);
            MessagingCenter.Subscribe<LoginViewModel, LoginEventArguments>(this, "TalveNex-LoggedIn", OnLoggedIn);
            MessagingCenter.Subscribe<LogoutViewModel>(this, "TalveNex-LoggedOut", OnLoggedOut);
            MessagingCenter.Subscribe<UserWelcomeViewModel, UserMenuItem>(this, "TalveNex-OpenUserWelcomePage", OnOpenWelcomePage);
            MessagingCenter.Subscribe<UserWelcomeViewModel>(this, "TalveNex-OpenUserPage", OnOpenUserPage);
            MessagingCenter.Subscribe<UserViewModel>(this, "TalveNex-UserMySettingsClicked", OnUserMySettingsClicked);
            MessagingCenter.Subscribe<UserViewModel>(this, "TalveNex-UserDoorUnlockClicked", OnUserDoorUnlockClicked);
            MessagingCenter.Subscribe<UserViewModel>(this, "TalveNex-UserMyProfileClicked", OnUserMyProfileClicked);
            MessagingCenter.Subscribe<UserViewModel>(this, "TalveNex-UserMyStatusClicked", OnUserMyStatusClicked);
            MessagingCenter.Subscribe<UserViewModel>(this, "TalveNex-UserMyRequestClicked", OnUserMyRequestClicked);
            MessagingCenter.Subscribe<UserViewModel>(this, "TalveNex-UserMyOverviewClicked", OnUserMyOverviewClicked);
            MessagingCenter.Subscribe<UserViewModel>(this, "TalveNex-UserMyTripClicked", OnUserMyTripClicked);
            MessagingCenter.Subscribe<UserOverviewViewModel>(this, "TalveNex-UserCheckInOutOverviewClicked", OnUserCheckInOutOverviewClicked);
            MessagingCenter.Subscribe<UserOverviewViewModel>(this, "TalveNex-UserScheduleOverviewClicked", OnUserScheduleOverviewClicked);
            MessagingCenter.Subscribe<UserOverviewViewModel>(this, "TalveNex-UserTripOverviewClicked", OnUserTripOverviewClicked);
            MessagingCenter.Subscribe<UserRequestViewModel>(this, "TalveNex-UserClothingClicked", OnUserClothingClicked);
            MessagingCenter.Subscribe<BaseViewModel, BaseItem>(this, "TalveNex-ItemChanges", OnItemChanges);
        }

        private void CleanNavigation()
        {
            // Each Unsubscribe repeats the type parameters and string of its Subscribe; if any of
            // them differs, that subscription stays and its handler keeps running after the page
            // disappears.
            MessagingCenter.Unsubscribe<WelcomeViewModel>(this, "SyvoRia-WelcomeToLogin");
            MessagingCenter.Unsubscribe<WelcomeViewModel>(this, "SyvoRia-WelcomeToNoColleauge");
            MessagingCenter.Unsubscribe<LoginViewModel, LoginEventArguments>(this, "TalveNex-LoggedIn");
            MessagingCenter.Unsubscribe<LogoutViewModel>(this, "TalveNex-LoggedOut");
            MessagingCenter.Unsubscribe<UserWelcomeViewModel, UserMenuItem>(this, "TalveNex-OpenUserWelcomePage");
            MessagingCenter.Unsubscribe<UserWelcomeViewModel>(this, "TalveNex-OpenUserPage");
            MessagingCenter.Unsubscribe<UserViewModel>(this, "TalveNex-UserMySettingsClicked");
            MessagingCenter.Unsubscribe<UserViewModel>(this, "TalveNex-UserDoorUnlockClicked");
            MessagingCenter.Unsubscribe<UserViewModel>(this, "TalveNex-UserMyProfileClicked");
            MessagingCenter.Unsubscribe<UserViewModel>(this, "TalveNex-UserMyStatusClicked");
            MessagingCenter.Unsubscribe<UserViewModel>(this, "TalveNex-UserMyRequestClicked");
            MessagingCenter.Unsubscribe<UserViewModel>(this, "TalveNex-UserMyOverviewClicked");
            MessagingCenter.Unsubscribe<UserViewModel>(this, "TalveNex-UserMyTripClicked");
            MessagingCenter.Unsubscribe<UserOverviewViewModel>(this, "TalveNex-UserCheckInOutOverviewClicked");
            MessagingCenter.Unsubscribe<UserOverviewViewModel>(this, "TalveNex-UserScheduleOverviewClicked");
            MessagingCenter.Unsubscribe<UserOverviewViewModel>(this, "TalveNex-UserTripOverviewClicked");
            MessagingCenter.Unsubscribe<UserRequestViewModel>(this, "TalveNex-UserClothingClicked");
            MessagingCenter.Unsubscribe<BaseViewModel, BaseItem>(this, "TalveNex-ItemChanges");
        }

        /// <summary>
        /// Handlers are async void because MessagingCenter callbacks return void; the bool from
        /// NavigateToPage is discarded, and the caller cannot observe any exception.
        /// </summary>
        private async void OnWelcomePageMessage(WelcomeViewModel viewModel)
        {
            await NavigateToPage<LoginPage>("OpeningLoginPage");
        }

        private async void OnWelcomePageNoColleagueMessage(WelcomeViewModel viewModel)
        {
            await NavigateToPage<NoColleaguePage>("OpeningNoColleaguePage");
        }

        private async void OnLoggedIn(LoginViewModel viewModel, LoginEventArguments args)
        {
            // The event carries the base properties plus the ReAuthenticating flag, written as the
            // string "True" or "False".
            Analytics.TrackEvent("LoggedIn", new Dict(AppCenterHelper.InitializeProperties(false)) { { "ReAuthenticating", args.ReAuthenticating.ToString() } });
            // Re-authentication replaces Detail with a new UserPage root and drops the current
            // stack, whereas a normal login pushes UserWelcomePage on top of the existing stack.
            if (args.ReAuthenticating)
            {
                Analytics.TrackEvent("OpeningUserPage", AppCenterHelper.InitializeProperties(false));
                await SetDetailPage(new UserPage());
            }
            else
            {
                await NavigateToPage<UserWelcomePage>("OpeningUserWelcomePage");
            }
        }

        private void OnOpenUserPage(UserWelcomeViewModel viewModel)
        {
            SetUserPage();
        }

        /// <summary>
        /// Used from OnAppearing and from the OpenUserPage message; it always builds a new
        /// NavigationPage rooted at UserPage, even if a UserPage is already shown.
        /// </summary>
        private async void SetUserPage()
        {
            Analytics.TrackEvent("SettingUserPage", AppCenterHelper.InitializeProperties(false));
            await SetDetailPage(new UserPage());
        }

        private void OnOpenWelcomePage(UserWelcomeViewModel viewModel, UserMenuItem menuItem)
        {
            //This is a very flaky way, as there is no way the compiler can know what pagetypes we have.
            if (menuItem == null || menuItem.PageType == null)
            {
                // With a debugger attached execution breaks here; in all cases the message is then
                // ignored and no analytics event is sent.
                if (System.Diagnostics.Debugger.IsAttached)
                    System.Diagnostics.Debugger.Break();
                return;
            }

            Analytics.TrackEvent("OpeningUserWelcomePage", new Dict(AppCenterHelper.InitializeProperties(false)) { { "UserWelcomePage", menuItem.PageType?.Name } });

            // The same guard as NavigateToPage: when the top page already has this exact type,
            // nothing is pushed.
            if (CurrentNavigationPage.CurrentPage.GetType() == menuItem.PageType)
                return;
            
            // Activator needs a public parameterless constructor and a type derived from Page,
            // otherwise it throws. The push is not awaited, so it finishes after this handler
            // returns.
            CurrentNavigationPage.PushAsync((Page)Activator.CreateInstance(menuItem.PageType));
        }

        private async void OnLoggedOut(LogoutViewModel viewModel)
        {
            // A FirstRun value that was never stored counts as true, so such a user is sent to
            // WelcomePage rather than LoginPage.
            Analytics.TrackEvent("LoggedOut", new Dict(AppCenterHelper.InitializeProperties(false)) { { "IsFirstRun", Settings.Current.FirstRun.GetValueOrDefault(true).ToString() } });
            if (Settings.Current.FirstRun.GetValueOrDefault(true))
            {
                Analytics.TrackEvent("SettingWelcomePage", AppCenterHelper.InitializeProperties(false));
                await SetDetailPage(new WelcomePage());
            }
            else
            {
                Analytics.TrackEvent("SettingLoginPage", AppCenterHelper.InitializeProperties(false));
                await SetDetailPage(new LoginPage());
            }
        }

        private async void OnUserMySettingsClicked(UserViewModel viewModel)
        {
            await NavigateToPage<UserSettingsPage>("OpeningMySettings");
        }

        private async void OnUserDoorUnlockClicked(UserViewModel viewModel)
        {
            await NavigateToPage<DoorUnlockPage>("OpeningDoorUnlock");
        }

        private async void OnUserMyProfileClicked(UserViewModel viewModel)
        {
            await NavigateToPage<UserProfilePage>("OpeningMyProfile");
        }

        private async void OnUserMyStatusClicked(UserViewModel viewModel)
        {
            await NavigateToPage<UserStatusPage>("OpeningMyStatus");
        }

        private async void OnUserMyRequestClicked(UserViewModel viewModel)
        {
            await NavigateToPage<UserRequestPage>("OpeningMyRequests");
        }

        private async void OnUserMyOverviewClicked(UserViewModel viewModel)
        {
            await NavigateToPage<UserOverviewPage>("OpeningMyOverview");
        }

        private async void OnUserMyTripClicked(UserViewModel viewModel)
        {
            await NavigateToPage<UserTripPage>("OpeningMyTrips");
        }

        private async void OnUserCheckInOutOverviewClicked(UserOverviewViewModel viewModel)
        {
            await NavigateToPage<CheckInOutOverview>("OpeningCheckInOutOverview");
        }

        private async void OnUserScheduleOverviewClicked(UserOverviewViewModel viewModel)
        {
            await NavigateToPage<ScheduleOverview>("OpeningScheduleOverview");
        }

        private async void OnUserTripOverviewClicked(UserOverviewViewModel viewModel)
        {
            await NavigateToPage<TripOverview>("OpeningTripOverview");
        }

        private async void OnUserClothingClicked(UserRequestViewModel viewModel)
        {
            await NavigateToPage<ClothingPage>("OpeningClothingPage");
        }

        private void OnItemChanges(BaseViewModel senderViewModel, BaseItem changedItem)
        {
        }

        /// <summary>
        /// The flyout is closed first, then the id is compared against MenuItemType values cast to
        /// int. For example, the About id pushes AboutPage unless AboutPage is already on top.
        /// Browse and any id that matches no case fall through to UserPage. No event names are
        /// passed, so menu navigation logs no analytics.
        /// </summary>
        public async Task NavigateFromMenu(int id)
        {
            IsPresented = false;

            switch (id)
            {
                case (int)MenuItemType.Settings:
                    await NavigateToPage<UserSettingsPage>();
                    break;
                case (int)MenuItemType.Logout:
                    await NavigateToPage<LogoutPage>();
                    break;
                case (int)MenuItemType.About:
                    await NavigateToPage<AboutPage>();
                    break;
                case (int)MenuItemType.Debug:
                    await NavigateToPage<DebugPage>();
                    break;
                case (int)MenuItemType.DebugTripData:
                    await NavigateToPage<DebugTripDataPage>();
                    break;
                case (int)MenuItemType.SyncDebug:
                    await NavigateToPage<SyncDebugPage>();
                    break;
                case (int)MenuItemType.Browse:
                default:
                    await NavigateToPage<UserPage>();
                    break;
            }
        }

        /// <summary>
        /// Returns false, without logging an event, when the top page is already a TPage; it
        /// returns true once the push has completed. The new() constraint lets it build the page
        /// directly.
        /// </summary>
        private async Task<bool> NavigateToPage<TPage>(string eventName = null, bool animated = true)
            where TPage : BaseContentPage, new()
        {
            // Only the top page is checked. With a stack of UserPage then AboutPage, asking for
            // UserPage pushes a second UserPage.
            if (CurrentNavigationPage.CurrentPage is TPage)
                return false;

            if (!string.IsNullOrWhiteSpace(eventName))
                Analytics.TrackEvent(eventName, AppCenterHelper.InitializeProperties(this, typeof(TPage)));

            await CurrentNavigationPage.PushAsync(new TPage(), animated);
            return true;
        }


        private async Task SetDetailPage(Page page)
        {
            // A NavigationPage is used as given; any other page is wrapped so
            // CurrentNavigationPage stays non-null. Every caller in this class passes a
            // non-navigation page.
            if (page is NavigationPage)
            {
                Detail = page;
            }
            else
            {
                Detail = new NavigationPage(page);
            }

            // Workaround for android shadow on some phones are not removed ?
            if (Device.RuntimePlatform == Device.Android)
                await Task.Delay(100).ConfigureAwait(true);

            // On Android this runs 100 ms after Detail changes; ConfigureAwait(true) resumes on
            // the captured context, so the flyout is closed from the UI thread.
            IsPresented = false;
        }
        #endregion Methods
    }
}
