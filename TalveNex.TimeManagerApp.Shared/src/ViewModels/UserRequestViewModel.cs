/*
 * Backs the requests page with one navigation command whose parameter is a MessagingCenter key.
 * Executing it sends the key with this view model as sender so that its subscriber navigates. A
 * clicked flag blocks re-entry during the send, failures go to App Center, and can-execute
 * refreshes use the toolkit's ChangeCanExecuteSafe extension instead of ChangeCanExecute.
 */
using System.Collections.Generic;

using Microsoft.AppCenter.Crashes;

using TalveNex.TimeManagerApp.Library;

using System;
using TalveNex.TimeManagerApp.Shared.Helpers;
using Xamarin.Forms;
using TalveNex.Toolkit.XamarinForms.Extensions;

namespace TalveNex.TimeManagerApp.Shared.ViewModels {
    public class UserRequestViewModel : BaseViewModel {
        private bool _navigationButtonClicked = false;

        public UserRequestViewModel() : base() {
            Title = "Mijn aanvragen";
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
        /// A non-string or blank parameter keeps the command disabled, as does an active click or a
        /// busy view model.
        /// </summary>
        private bool CanNavigationButton(object messageCenterKey) => !_navigationButtonClicked && !IsBusy && !string.IsNullOrWhiteSpace(messageCenterKey as string);

        private void ExecNavigationButton(object messageCenterKey) {
            if (_navigationButtonClicked)
                return;

            try {
                // Cleared in finally right after Send returns, so the command is usable again
                // whether the send succeeded or was logged as a failure.
                _navigationButtonClicked = true;
                NavigationButtonCmd.ChangeCanExecuteSafe();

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
                NavigationButtonCmd.ChangeCanExecuteSafe();
            }
        }
    }
}
