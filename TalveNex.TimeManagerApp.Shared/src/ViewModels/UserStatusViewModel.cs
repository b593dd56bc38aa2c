/*
 * Status page view model built on the check-in base. On appearing, it reloads the check-in state
 * from Settings, which may have changed while the page was hidden, and starts the update timer
 * when checked in. On disappearing, it stops the timer, and it names itself as the initiator for
 * check-outs.
 */
using Microsoft.AppCenter.Crashes;

using TalveNex.TimeManagerApp.Library;

using System;
using TalveNex.TimeManagerApp.Shared.Helpers;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.ViewModels {
    public class UserStatusViewModel : UserBaseViewModel {
        private string _userDisplayName;

        public UserStatusViewModel() : base() {
            Title = "Mijn status";
            RegisteredAs = "---------";
            DrivenKM = "000";
        }

        protected override String InitiatorName => "UserStatusPage";

        public string UserDisplayName {
            get => _userDisplayName;
            set => SetProperty(ref _userDisplayName, value);
        }

        /// <summary>
        /// Read from Settings on every get; nothing in this class raises its change.
        /// </summary>
        public double TravelDistance => Settings.Current.TripDistance;

        protected override void OnPageAppearing() {
            // The base call runs first, so the connectivity handler is attached before the state
            // is read and the commands are refreshed.
            base.OnPageAppearing();

            IsCheckedIn = Settings.Current.CurrentCheckInId != Guid.Empty;

            CurrentCheckIn = Settings.Current.CurrentCheckIn;
            CheckInCmd.ChangeCanExecute();
            CheckOutCmd.ChangeCanExecute();

            if(IsCheckedIn)
                StartUpdateTimer();
        }

        protected override void OnPageDisappearing() {
            StopUpdateTimer();
            base.OnPageDisappearing();
        }

        /// <summary>
        /// Plain fields, set once in the constructor to fixed initial text.
        /// </summary>
        public string RegisteredAs;
        public string DrivenKM;
    }
}
