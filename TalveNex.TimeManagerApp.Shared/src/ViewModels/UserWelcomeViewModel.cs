/*
 * Builds a welcome menu from a fixed table of entries, keeping those whose required roles include
 * one of a hard-coded pair of roles. Taps become MessagingCenter messages, and whichever part of
 * the app subscribes to them handles navigation. The menu is loaded when the page appears, or at
 * construction in the designer, and cleared when the page disappears. Both commands set a flag,
 * send their message synchronously and clear the flag in finally, so the guard lasts only while
 * subscribers handle the message.
 */
using FFImageLoading.Forms;
using TalveNex.TimeManagerApp.Library.Enums;
using TalveNex.TimeManagerApp.Shared.Models;
using TalveNex.TimeManagerApp.Shared.Views.User;
using TalveNex.TimeManagerApp.Shared.Views.UserIntroduction;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
    public class UserWelcomeViewModel : BaseViewModel
    {
        /// <summary>
        /// _openPageClicked guards OpenPageCmd and _openUserPageClicked guards ContinueCmd.
        /// </summary>
        private bool _openPageClicked;
        private bool _openUserPageClicked;

        /// <summary>
        /// The full menu table from which LoadMenu picks the visible entries. Each entry pairs
        /// display text and an icon with a page type and the roles it requires. Each view model
        /// instance builds its own array and icon sources.
        /// </summary>
        public readonly UserMenuItem[] AllUserMenuItems = new UserMenuItem[]
        {
            new UserMenuItem()
            {
                // Every entry follows this shape. The icon is loaded from a resource embedded in
                // this assembly under the given manifest name. PageType is not used here but
                // travels with the item in the message that ExecOpenPage sends.
                Title = "Mijn gegevens",
                Icon = new EmbeddedResourceImageSource("TalveNex.TimeManagerApp.Shared.Images.MyProfileBlack.png", Assembly.GetExecutingAssembly()),
                Description = "Dit is de omschrijving van mijn gegevens.....",
                RequiredUserRoles = UserRoleFlags.General,
                PageType = typeof(MyProfilePage)
            },
            new UserMenuItem()
            {
                Title = "CheckIn",
                Icon = new EmbeddedResourceImageSource("TalveNex.TimeManagerApp.Shared.Images.CheckInBlack.png", Assembly.GetExecutingAssembly()),
                Description = "Start werkdag",
                RequiredUserRoles = UserRoleFlags.General,
                PageType = typeof(MyCheckIn)
            },
            new UserMenuItem()
            {
                Title = "CheckOut",
                Icon = new EmbeddedResourceImageSource("TalveNex.TimeManagerApp.Shared.Images.CheckOutBlack.png", Assembly.GetExecutingAssembly()),
                Description = "Einde werkdag",
                RequiredUserRoles = UserRoleFlags.General,
                PageType = typeof(MyCheckOut)
            },
            new UserMenuItem()
            {
                Title = "Mijn status",
                Icon = new EmbeddedResourceImageSource("TalveNex.TimeManagerApp.Shared.Images.MyStatusBlack.png", Assembly.GetExecutingAssembly()),
                Description = "Dit geeft informatie over uw status",
                RequiredUserRoles = UserRoleFlags.General,
                PageType = typeof(MyStatusPage) 
            },
            new UserMenuItem()
            {
                Title = "Instellingen",
                Icon = new EmbeddedResourceImageSource("TalveNex.TimeManagerApp.Shared.Images.MySettingsBlack.png", Assembly.GetExecutingAssembly()),
                Description = "Informatie over instellingen",
                RequiredUserRoles = UserRoleFlags.General,
                PageType = typeof(MySettingsPage)
            },
            new UserMenuItem()
            {
                Title = "Waar ben ik",
                Icon = new EmbeddedResourceImageSource("TalveNex.TimeManagerApp.Shared.Images.MapBlack.png", Assembly.GetExecutingAssembly()),
                Description = "Informatie over uw locatie",
                RequiredUserRoles = UserRoleFlags.General,
                PageType = typeof(WhereAmIPage)
            },
            new UserMenuItem()
            {
                Title = "Tripmeter",
                Icon = new EmbeddedResourceImageSource("TalveNex.TimeManagerApp.Shared.Images.MyTripBlack.png", Assembly.GetExecutingAssembly()),
                Description = "Informatie over de tripmeter",
                RequiredUserRoles = UserRoleFlags.Employee | UserRoleFlags.Student,
                PageType = typeof(MyTripsPage)
            },
            new UserMenuItem()
            {
                Title = "Mijn aanvragen",
                Icon = new EmbeddedResourceImageSource("TalveNex.TimeManagerApp.Shared.Images.MyRequestBlack.png", Assembly.GetExecutingAssembly()),
                Description = "Informatie over uw aanvragen",
                RequiredUserRoles = UserRoleFlags.General,
                PageType = typeof(MyRequestPage)
            },
            new UserMenuItem()
            {
                Title = "Kleding Uitgifte",
                Icon = new EmbeddedResourceImageSource("TalveNex.TimeManagerApp.Shared.Images.ClothesBlack.png", Assembly.GetExecutingAssembly()),
                Description = "Uitgifte process",
                RequiredUserRoles = UserRoleFlags.General,
                PageType = typeof(MyClothes)
            },
            new UserMenuItem()
            {
                Title = "Sleutel Systeem",
                Icon = new EmbeddedResourceImageSource("TalveNex.TimeManagerApp.Shared.Images.SleutelBlack.png", Assembly.GetExecutingAssembly()),
                Description = "Process om deuren te openen",
                RequiredUserRoles = UserRoleFlags.General,
                PageType = typeof(MyDoors)
            }
        };

        public UserWelcomeViewModel()
        {            
            Title = "Welkom";
            UserMenuItems = new ObservableCollection<UserMenuItem>();
            OpenPageCmd = new Command(ExecOpenPage, CanOpenPage);
            ContinueCmd = new Command(ExecContinue);

            // No page appears in the designer, so the menu is loaded here to give preview data.
            if (DesignMode.IsDesignModeEnabled)
            {
                LoadMenu();
            }
        }

        public Command OpenPageCmd { get; }

        public Command ContinueCmd { get; }

        public ObservableCollection<UserMenuItem> UserMenuItems { get; }

        public string WelcomeText => "Welkom!";
                       
        public string ContinueButtonText => "Klik om verder te gaan";

        protected override void OnPageAppearing()
        {
            // LoadMenu appends without clearing, so the collection stays free of duplicates only
            // because OnPageDisappearing empties it between appearances.
            LoadMenu();
            base.OnPageAppearing();
        }

        protected override void OnPageDisappearing()
        {
            UserMenuItems.Clear();
            base.OnPageDisappearing();
        }

        private void LoadMenu()
        {

            // The roles checked are fixed here, not read from the signed-in user.
            UserRoleFlags[] authorizedRoles = new[] {UserRoleFlags.Employee, UserRoleFlags.Visitor};

            foreach (UserMenuItem menuItem in AllUserMenuItems)
            {
                // HasFlag is true when every bit of r is set in the entry's roles, so an entry
                // shows when it contains at least one listed role. For example, Tripmeter requires
                // Employee | Student and passes on Employee.
                if (authorizedRoles.Any(r => menuItem.RequiredUserRoles.HasFlag(r)))
                    UserMenuItems.Add(menuItem);
            }
        }

        /// <summary>
        /// A null item, such as a cleared selection, keeps the command unavailable.
        /// </summary>
        private bool CanOpenPage(object item) => !_openPageClicked && item != null;

        private void ExecOpenPage(object item)
        {
            if (_openPageClicked)
                return;
            try
            {
                _openPageClicked = true;
                OpenPageCmd.ChangeCanExecute();
                // The tapped object is cast with as, so anything that is not a UserMenuItem is
                // sent as null.
                MessagingCenter.Send(this, "TalveNex-OpenUserWelcomePage", item as UserMenuItem);
            }
            finally
            {
                // MessagingCenter delivers to subscribers before Send returns, so by this point
                // the handlers have run and the command can be enabled again.
                _openPageClicked = false;
                OpenPageCmd.ChangeCanExecute();
            }
        }

        private void ExecContinue()
        {
            if (_openUserPageClicked)
                return;
            try
            {
                // ContinueCmd has no CanExecute, so the flag acts only through the early return
                // above, and ChangeCanExecute just raises the event.
                _openUserPageClicked = true;
                ContinueCmd.ChangeCanExecute();
                MessagingCenter.Send(this, "TalveNex-OpenUserPage");
            }
            finally
            {
                _openUserPageClicked = false;
                ContinueCmd.ChangeCanExecute();
            }
        }
    }
}
