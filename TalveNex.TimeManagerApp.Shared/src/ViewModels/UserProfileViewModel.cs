/*
 * Backs the profile page with one navigation command whose parameter is a MessagingCenter key.
 * Executing it sends that key with this view model as sender, and the subscriber for that key
 * navigates. A clicked flag disables the command while sending, and any failure is logged to App
 * Center with the key rather than thrown.
 */
using System.Collections.Generic;

using Microsoft.AppCenter.Crashes;

using TalveNex.TimeManagerApp.Library;

using System;
using TalveNex.TimeManagerApp.Shared.Helpers;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.ViewModels {
    public class UserProfileViewModel : BaseViewModel {
        private bool _navigationButtonClicked = false;

        public UserProfileViewModel() : base() {
            Title = "Mijn profiel";
            NavigationButtonCmd = new Command(ExecNavigationButton, CanNavigationButton);
        }

        public Command NavigationButtonCmd { get; }

        protected override void OnPageAppearing() {
            base.OnPageAppearing();
        }

        protected override void OnPageDisappearing() {
            base.OnPageDisappearing();
        }

        /// <summary>
        /// Enabled only for a non-blank string parameter that is not clicked and not busy; other
        /// parameter types cast to null and disable it.
        /// </summary>
        private bool CanNavigationButton(object messageCenterKey) => !_navigationButtonClicked && !IsBusy && !string.IsNullOrWhiteSpace(messageCenterKey as string);

        private void ExecNavigationButton(object messageCenterKey) {
            if (_navigationButtonClicked)
                return;

            try {
                // The flag covers only the synchronous Send call, because finally clears it and
                // re-queries the command straight afterwards.
                _navigationButtonClicked = true;
                NavigationButtonCmd.ChangeCanExecute();

                MessagingCenter.Send(this, messageCenterKey.ToString());
            }
            catch (Exception ex) {
                Crashes.TrackError(ex, new Dictionary<string, string>(AppCenterHelper.InitializeViewModelProperties(this)) {
                    { "ErrorMessage", "Navigating to user page" },
                    { "MessagingCenterKey", messageCenterKey.ToString() }
                });
            }
            finally {
                _navigationButtonClicked = false;
                NavigationButtonCmd.ChangeCanExecute();
            }
        }
    }
}
