/*
 * Runs check-in and check-out for the user pages. Each command calls the check-in service, shows a
 * progress dialog and logs failures to App Center. It then re-derives IsCheckedIn from
 * Settings.Current.CurrentCheckInId, so the persisted settings, not fields here, decide the state.
 * When the service returns no id, the action is treated as deferred: a local notification is
 * posted and the pending bindings refresh. Regaining Internet access cancels those notifications
 * and reloads the state. While checked in, a one-second Device timer controlled by _stopTimer
 * raises TimeSinceCheckIn, and the connectivity handler is attached only between OnPageAppearing
 * and OnPageDisappearing.
 */
using Acr.UserDialogs;

using TalveNex.TimeManagerApp.Library;
using TalveNex.TimeManagerApp.Library.Models;
using TalveNex.TimeManagerApp.Library.RequestObjects;
using TalveNex.TimeManagerApp.Library.ResponseObjects;

using TalveNex.TimeManagerApp.Shared;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.Services;
using TalveNex.TimeManagerApp.Shared.Extensions;

using Microsoft.AppCenter.Crashes;

using Plugin.Geolocator.Abstractions;

using System;
using System.Threading.Tasks;
using System.Collections.Generic;


using Xamarin.Essentials;

using Xamarin.Forms;
using Microsoft.AppCenter.Analytics;
using static TalveNex.TimeManagerApp.Shared.Helpers.AppCenterHelper;
using System.Linq;
using Microsoft.WindowsAzure.MobileServices;
using System.Runtime.CompilerServices;

namespace TalveNex.TimeManagerApp.Shared.ViewModels {
    public abstract class UserBaseViewModel : BaseViewModel {
        /// <summary>
        /// True means no update timer is flagged as running; StartUpdateTimer only starts one while
        /// this is true, and TimerTick stops repeating once it is set back to true.
        /// </summary>
        private bool _stopTimer = true;
        private bool _isCheckedIn;
        /// <summary>
        /// This flag and _isCheckingOut stop a second tap from re-entering the async handlers
        /// before the first finishes; both are cleared on the main thread in the finally blocks.
        /// </summary>
        private bool _isCheckingIn;
        private bool _isCheckingOut;
        private CheckInItemResponse _currentCheckIn;

        protected UserBaseViewModel() : base() {
            // A command's can-execute delegate is only re-queried on ChangeCanExecute, so every
            // change to IsBusy, IsCheckedIn or the in-progress flags is followed by calls on both
            // commands.
            CheckInCmd = new Command(ExecCheckIn, CanCheckIn);
            CheckOutCmd = new Command(ExecCheckOut, CanCheckOut);
        }

        protected override void OnPageAppearing() {
            // Subsribe to connectivity changes when this page is active (see: https://docs.microsoft.com/en-us/xamarin/essentials/connectivity)
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
            base.OnPageAppearing();
        }

        /// <summary>
        /// Unsubscribes when the page leaves the screen, so only the shown page replays the pending
        /// check-in/out (the static event would keep every earlier page's view model subscribed).
        /// </summary>
        protected override void OnPageDisappearing() {
            Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
            base.OnPageDisappearing();
        }

        ~UserBaseViewModel(){
            // ensure unsubscribe from connectivity changes
            Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
            // Setting the flag makes any further TimerTick return false, which ends the repeating
            // timer.
            _stopTimer = true;
        }

        public Command CheckInCmd { get; }
        public Command CheckOutCmd { get; }

        internal CheckInItemResponse CurrentCheckIn {
            get => _currentCheckIn;
            // Also raises TimeSinceCheckIn, because that value is computed from the current
            // check-in record.
            set => SetProperty(ref _currentCheckIn, value, () => OnPropertyChanged(nameof(TimeSinceCheckIn)));
        }

        public bool IsCheckedIn {
            get => _isCheckedIn;
            // IsCheckedOut is computed from this value, so its change is raised here too.
            protected set => SetProperty(ref _isCheckedIn, value, () => OnPropertyChanged(nameof(IsCheckedOut)));
        }

        public bool IsCheckedOut => !IsCheckedIn;
        /// <summary>
        /// Both pending values come from Settings rather than fields, so callers raise HasPending
        /// and PendingText by hand after the service may have changed them.
        /// </summary>
        public bool HasPending => Settings.Current.PendingCheckIn != null || Settings.Current.PendingCheckOut != null;
        /// <summary>
        /// When a check-in and a check-out are both pending, the check-in text wins; with neither
        /// pending the text is empty.
        /// </summary>
        public string PendingText => Settings.Current.PendingCheckIn != null ? "Check-in uitgesteld!" : (Settings.Current.PendingCheckOut != null ? "Check-uit uitgesteld!" : string.Empty);

        /// <summary>
        /// Disabled while a check-in runs, while any busy operation runs, or when already checked
        /// in; CanCheckOut mirrors this for the checked-in state.
        /// </summary>
        private bool CanCheckIn() => !_isCheckingIn && !IsBusy && !IsCheckedIn;

        /// <summary>
        /// The time since check-in is calculated using the CheckIn record's CheckInAt property. If that is not 
        /// available, and if not running in design-mode, TimeSpan.Zero is returned.
        /// 
        /// In design-mode, we assume the checked-in moment was at 7.30am. 
        /// </summary>
        /// <returns>TimeSince check-in time</returns>
        public TimeSpan TimeSinceCheckIn {
            get {
                if (CurrentCheckIn != null) {
                    // Example: checked in at 08:00 and read at 09:15 gives 1:15:00; the timer
                    // raises this property every second so the view recomputes it.
                    return DateTimeOffset.Now - CurrentCheckIn.CheckedInAt;
                }

                if (DesignMode.IsDesignModeEnabled) {
                    // Example: read at 09:00 in the designer, this returns 1:30:00.
                    return DateTimeOffset.Now - DateTimeOffset.Now.Date.AddHours(7.5);
                }

                return TimeSpan.Zero;
            }
        }

        public string TripRole { get; protected set; }

        protected abstract String InitiatorName { get; }

        /// <summary>
        /// This is async void because it is an event handler and nothing awaits it; state is
        /// reloaded from Settings after the delay rather than taken from a result.
        /// </summary>
        private async void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e) {
            if (e.NetworkAccess == NetworkAccess.Internet) {
                // When connectivity changes to "Internet" restart the check-in service ...
                var checkInService = CheckInService as CheckInService;
                checkInService.OnConnectivityChanged(sender, e);

                // Cancels the deferred check-in and check-out notifications that ExecCheckIn and
                // ExecCheckOut post under these same ids.
                LocalNotificationsService.CancelNotification(6501);
                LocalNotificationsService.CancelNotification(6502);

                // Delay a bit, as it takes a while to actually re-check in
                await Task.Delay(1000);
                OnPropertyChanged(nameof(HasPending));
                OnPropertyChanged(nameof(PendingText));

                // Re-reads the state from Settings and restarts the timer when a check-in is
                // found; StartUpdateTimer does nothing if a timer is already flagged as running.
                CurrentCheckIn = Settings.Current.CurrentCheckIn;
                IsCheckedIn = Settings.Current.CurrentCheckInId != Guid.Empty;
                CheckInCmd.ChangeCanExecute();
                CheckOutCmd.ChangeCanExecute();
                if (IsCheckedIn) {
                    StartUpdateTimer();
                }
            }
        }

        /// <summary>
        /// Sequence: optional location permission, busy flags and progress dialog, service
        /// check-in, deferred handling, then trip monitor start; the finally block derives the
        /// checked-in state and closes the dialog whatever happened.
        /// </summary>
        private async void ExecCheckIn() {
            // guard to ensure only one check-in execution can run at the same time
            if (_isCheckingIn) {
                return;
            }

            IProgressDialog dialog = null;
            try {
                if (Settings.Current.StartTripMeter)
                {
                    // Permissions are requested before the busy flag and dialog are set, so a
                    // failure here reaches the catch blocks with dialog still null, which the
                    // finally block checks for.
                    await LocationService.EnsurePermissions(nameof(ExecCheckIn));
                }
                IsBusy = _isCheckingIn = true;

                dialog = UserDialogs.Instance.Loading("Bezig met inchecken...", maskType: MaskType.Clear);
                dialog.Show();

                CheckInCmd.ChangeCanExecute();
                CheckOutCmd.ChangeCanExecute();

                dialog.PercentComplete = 10;
                // A null id is treated as deferred: the user is alerted, notification 6501 is
                // posted and the pending bindings refresh. Check-in passes the fixed initiator
                // "UserPage", not InitiatorName.
                Guid? checkInId = await CheckInService.CheckIn("UserPage").ConfigureAwait(true);
                if (!checkInId.HasValue) {
                    await DisplayAlert("Check-In uitgesteld", "U wordt ingecheckt zodra de internet verbinding weer beschikbaar is!", "Ok");
                    LocalNotificationsService.CreateNotification(6501, "Check-in uitgesteld", "Wacht op internet voor check-in");
                    OnPropertyChanged(nameof(HasPending));
                    OnPropertyChanged(nameof(PendingText));
                }

                // Read back from Settings even when deferred, so the record shown is whatever the
                // service stored.
                CurrentCheckIn = Settings.Current.CurrentCheckIn;

                // Start trip monitor
                if (Settings.Current.StartTripMeter) {                      // only if enabled by user
                    dialog.PercentComplete = 50;
                    await LocationService.StartMonitor(TripRole).ConfigureAwait(true);
                }

                dialog.PercentComplete = 70;
            }
            catch (MobileServiceInvalidOperationException mobileEx) {
                // Each failure is sent to App Center with the view-model properties plus an error
                // message and exception type; nothing is rethrown, since no caller observes an
                // exception from an async void method.
                var mobileProperties = new Dictionary<string, string>(InitializeViewModelProperties(this)) {
                    {"ErrorMessage", "Error checking in!" },
                    {"ExceptionType", nameof(MobileServiceInvalidOperationException) }
                };
                await mobileProperties.TryExtractMessage(mobileEx, nameof(ExecCheckIn));
                Crashes.TrackError(mobileEx, mobileProperties);
            }
            catch (GeolocationException locationEx) {
                await HandleGeolocationException(locationEx, nameof(ExecCheckIn));
            }
            catch (Exception ex) {
                Crashes.TrackError(ex, new Dictionary<string, string>(InitializeViewModelProperties(this)) {
                    {"ErrorMessage", "Error checking in!" },
                    {"ExceptionType", ex.GetType().Name }
                });
            }
            finally {
                // Back to main thread (for UI changes) ...
                Device.BeginInvokeOnMainThread(() => {
                    // UI state is updated on the main thread; IsCheckedIn comes from the stored
                    // check-in id, where Guid.Empty means not checked in.
                    IsBusy = _isCheckingIn = false;

                    IsCheckedIn = Settings.Current.CurrentCheckInId != Guid.Empty;
                    CheckInCmd.ChangeCanExecute();
                    CheckOutCmd.ChangeCanExecute();

                    // Start timer to update time-since-check-in ...
                    if (IsCheckedIn) {
                        // dialog is null when the failure happened before Loading was called.
                        if(dialog != null)
                            dialog.PercentComplete = 80;
                        StartUpdateTimer();
                    }

                    // close the progress dialog
                    if (dialog != null) {
                        dialog.PercentComplete = 100;
                        dialog.Hide();
                        dialog.Dispose();
                    }
                });
            }
        }

        private bool CanCheckOut() => !_isCheckingOut && !IsBusy && IsCheckedIn;

        /// <summary>
        /// Mirrors ExecCheckIn, except that checkInId is declared outside the try so the finally
        /// block can see whether the service returned an id.
        /// </summary>
        private async void ExecCheckOut() {
            // guard to ensure only one check-out execution can run at the same time
            if (_isCheckingOut) {
                return;
            }

            IProgressDialog dialog = null;
            Guid? checkInId = null;
            try {
                IsBusy = _isCheckingOut = true;
                CheckInCmd.ChangeCanExecute();
                CheckOutCmd.ChangeCanExecute();

                dialog = UserDialogs.Instance.Loading("Bezig met uitchecken...", maskType: MaskType.Clear);
                dialog.Show();
                checkInId = await CheckInService.CheckOut(InitiatorName).ConfigureAwait(true);
                // A null id means the check-out was deferred: the user is alerted, notification
                // 6502 is posted and the pending bindings refresh.
                if (!checkInId.HasValue) {
                    await DisplayAlert("Check-Uit uitgesteld", "U wordt uitgecheckt zodra de internet verbinding weer beschikbaar is!", "Ok");
                    LocalNotificationsService.CreateNotification(6502, "Check-uit uitgesteld", "Wacht op internet voor check-uit");
                    OnPropertyChanged(nameof(HasPending));
                    OnPropertyChanged(nameof(PendingText));
                }

                dialog.PercentComplete = 50;
                // Stop trip monitor
                if (Settings.Current.StartTripMeter) {                  // only if enabled by user
                    var trip = await LocationService.StopMonitor(true).ConfigureAwait(true);

                    // The trip is reset only when StopMonitor returned one.
                    if(trip != null)
                        LocationService.ResetTrip();

                    dialog.PercentComplete = 70;
                }

                // The record is cleared only for a real, non-empty id; a deferred check-out keeps
                // CurrentCheckIn.
                if (checkInId.HasValue && checkInId != Guid.Empty) {
                    CurrentCheckIn = null;
                }

                // Set on every path through the try, including a deferred check-out, so the next
                // TimerTick ends the timer.
                _stopTimer = true; // Stop timer to update time-since-check-in ...
            }
            catch (MobileServiceInvalidOperationException mobileEx) {
                var mobileProperties = new Dictionary<string, string>(InitializeViewModelProperties(this)) {
                    {"ErrorMessage", "Error checking out!" },
                    {"ExceptionType", nameof(MobileServiceInvalidOperationException) }
                };
                await mobileProperties.TryExtractMessage(mobileEx, nameof(ExecCheckOut));
                Crashes.TrackError(mobileEx, mobileProperties);
            }
            catch (GeolocationException locationEx) {
                await HandleGeolocationException(locationEx, nameof(ExecCheckOut));
            }
            catch (Exception ex) {
                Crashes.TrackError(ex, new Dictionary<string, string>(InitializeViewModelProperties(this)) {
                    {"ErrorMessage", "Error checking out" },
                    {"ExceptionType", ex.GetType().Name }
                });
            }
            finally {
                // Back to main theread ...
                Device.BeginInvokeOnMainThread(() => {
                    IsBusy = _isCheckingOut = false;
                
                    IsCheckedIn = Settings.Current.CurrentCheckInId != Guid.Empty;
                    CheckInCmd.ChangeCanExecute();
                    CheckOutCmd.ChangeCanExecute();

                    // Start timer to update time-since-check-in ...
                    if (IsCheckedIn && checkInId.HasValue) {
                        if(dialog != null)
                            dialog.PercentComplete = 80;
                        StartUpdateTimer();
                    }

                    // close the progress dialog
                    if (dialog != null) {
                        dialog.PercentComplete = 100;
                        dialog.Hide();
                        dialog.Dispose();
                    }
                });
            }
        }

        /// <summary>
        /// Starts a timer only when none is flagged as running, so repeated calls from page
        /// appearing, connectivity changes and check-in do not stack extra one-second timers.
        /// </summary>
        protected void StartUpdateTimer() {
            if (!_stopTimer)
                return;

            _stopTimer = false;
            Device.StartTimer(TimeSpan.FromSeconds(1), TimerTick);
        }

        protected void StopUpdateTimer() {
            // Does not cancel the timer directly; it takes effect at the next tick, up to a second
            // later.
            _stopTimer = true;
        }

        private bool TimerTick() {
            try {
                OnPropertyChanged(nameof(TimeSinceCheckIn));
            }
            catch (Exception ex) {
                // Whenever notifying fails, and this happens often, ignore!
                Crashes.TrackError(ex, new Dictionary<string, string>(InitializeViewModelProperties(this)) { { "ErrorMessage", "Error notifying check-in time!" } });
            }
            // Device.StartTimer keeps calling this while it returns true, so the timer runs until
            // _stopTimer is set.
            return !_stopTimer;
        }
    }
}
