/*
 * Backs the overview page with one navigation command whose parameter is a MessagingCenter key.
 * Executing it sends that key as a message with this view model as sender, and whatever subscribed
 * to the key does the navigation. A clicked flag disables the command during the send, and
 * failures are logged to App Center instead of thrown.
 */
using System.Collections.Generic;

using Microsoft.AppCenter.Crashes;

using TalveNex.TimeManagerApp.Library;

using System;
using TalveNex.TimeManagerApp.Shared.Helpers;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.ViewModels {
    public class UserOverviewViewModel : BaseViewModel {
        private bool _navigationButtonClicked = false;

        public UserOverviewViewModel() : base() {
            Title = "Mijn overzicht";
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
        /// Requires a non-blank string parameter; a parameter of any other type leaves the command
        /// disabled because the cast yields null.
        /// </summary>
        private bool CanNavigationButton(object messageCenterKey) => !_navigationButtonClicked && !IsBusy && !string.IsNullOrWhiteSpace(messageCenterKey as string);

        private void ExecNavigationButton(object messageCenterKey) {
            if (_navigationButtonClicked)
                return;

            try {
                // The flag is reset in finally, so it only blocks re-entry while Send runs; once
                // Send returns, the command is enabled again.
                _navigationButtonClicked = true;
                NavigationButtonCmd.ChangeCanExecute();

                MessagingCenter.Send(this, messageCenterKey.ToString());
            }
            catch (Exception ex) {
                Crashes.TrackError(ex, new Dictionary<string, string>(AppCenterHelper.InitializeViewModelProperties(this)) {
                    { "ErrorMessage", "Navigating to overview page" },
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
