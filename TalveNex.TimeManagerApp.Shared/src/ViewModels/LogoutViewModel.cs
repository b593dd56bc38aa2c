/*
 * Runs the sign-out sequence for the current user and lets the user cancel back out of the logout
 * page. ExecLogout calls a fixed chain of step methods: stop location and geofence monitoring,
 * check out, push pending sync changes, unregister push, drop the user's image cache entry, sign
 * out of the mobile service, purge local sync tables, clear the token cache and local
 * notifications, then wipe settings and door-service tokens. Every step method except
 * CleanDoorServiceTokens catches its own exceptions and reports them through TrackError, so a
 * failing step is logged and the chain carries on. Exceptions from the unguarded statements
 * (settings wipe, door tokens, analytics, messaging) land in ExecLogout's catch, which stops
 * before the logged-out message is sent. One properties dictionary, built before settings are
 * wiped, is passed to every step so all error reports carry the same user context.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FFImageLoading;
using FFImageLoading.Cache;
using TalveNex.TimeManagerApp.Shared.Extensions;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.Interfaces;
using TalveNex.TimeManagerApp.Shared.Models;
using TalveNex.TimeManagerApp.Shared.Views;
using TalveNex.Toolkit.XamarinForms.Helpers;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure.MobileServices.Sync;
using Xamarin.Essentials;
using Xamarin.Forms;
using SecureStorage = Xamarin.Essentials.SecureStorage;

namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
    public class LogoutViewModel : BaseViewModel
    {
        /// <summary>
        /// Re-entry guard read by CanLogout; set synchronously at the start of ExecLogout and
        /// cleared in its finally block whatever the outcome.
        /// </summary>
        private bool _loggingOut;
        private bool _statusVisible;
        private string _statusText;

        public LogoutViewModel()
        {
            // LogoutCmd is enabled only while CanLogout holds, and Command re-reads that only when
            // ChangeCanExecute is called, which ExecLogout does on the main thread at its start
            // and end.
            LogoutCmd = new Command(ExecLogout, CanLogout);
            GoBackCmd = new Command(ExecGoBack);
        }

        public Command LogoutCmd { get; }

        public Command GoBackCmd { get; }

        public string StatusText
        {
            get => _statusText;
            set => SetProperty(ref _statusText, value);
        }

        public bool StatusVisible
        {
            get => _statusVisible;
            set => SetProperty(ref _statusVisible, value);
        }

        private bool CanLogout()
        {
            return !_loggingOut && !IsBusy;
        }

        /// <summary>
        /// async void, so nothing awaits or observes it: every failure has to be handled inside,
        /// and the command returns to its caller at the first await.
        /// </summary>
        private async void ExecLogout()
        {
            // Set before the posted main-thread update below disables the command, so CanLogout
            // already reports false when that update runs.
            _loggingOut = true;
            string userId = null;
            string userName = null;
            // Bounds only the push step: if PushAsync has not finished after 30 seconds it is
            // cancelled, PushLatestChanges tracks the resulting exception, and logout continues.
            var pushToken = new CancellationTokenSource(TimeSpan.FromSeconds(30));

            // Posted rather than run inline, so these UI changes apply on a main-thread turn even
            // when ExecLogout is invoked off the UI thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                StatusVisible = true;
                SetStatusText("Logging out...");
                IsBusy = true;
                LogoutCmd.ChangeCanExecute();
            });

            // Built before Settings.Current.Clear so the user id and name survive into the logout
            // event and every step's error report; TrackError copies it, so no step adds keys to
            // this instance.
            var props = new Dictionary<string, string>(AppCenterHelper.InitializeViewModelProperties(this))
                { { "UserId", Settings.Current.MobileUserId }, { "UserName", Settings.Current.MobileUserName } };

            // Device id and push token outlive logout: read here, wiped by Settings.Current.Clear,
            // and written back in the finally block on both the success and error paths.
            var savedDeviceId = Settings.Current.DeviceId;
            var savedPushToken = Settings.Current.PushToken;

            // The steps run with ConfigureAwait(true), so when started on the UI thread each
            // continuation, and each step's opening SetStatusText call, runs back on it. Pushing
            // comes before CleanMobileServiceDb because that purge is forced and discards pending
            // operations.
            try
            {
                // Restored after the wipe only when it had a value; a null FirstRun stays cleared.
                var firstRun = Settings.Current.FirstRun;
                userId = Settings.Current.MobileUserId;
                userName = Settings.Current.MobileUserName;

                // Stop monitoring location
                await StopGps(props).ConfigureAwait(true);

                // Stop geofence monitoring
                StopGeofence(props);

                // Ensure the user is checked out
                await EnsureCheckedOut(props).ConfigureAwait(true);

                // Make sure the latest changes are pushed
                await PushLatestChanges(props, pushToken).ConfigureAwait(true);

                // Unregister the device
                await UnRegisterPush(props).ConfigureAwait(true);

                // Remove the image cache entry for the user
                await CleanFFImageCache(props, userId).ConfigureAwait(true);

                // Mobile service SignOut
                await LogoutMobileService(props).ConfigureAwait(true);

                // Clean Mobile Service local database
                await CleanMobileServiceDb(props).ConfigureAwait(true);

                // AD Signout
                await AdLogout(props).ConfigureAwait(true);

                // Clean AD/Adal token cache
                await CleanAdalCache(props);

                // Locais notificaitons clean if in use
                CancelNotifications(props);

                // Clean local settings
                Settings.Current.Clear();

                // Clean doorsystem tokens
                CleanDoorServiceTokens();

                // Restore the first run setting when it was set
                if (firstRun.HasValue)
                    Settings.Current.FirstRun = firstRun;

                // Reached only when every statement above finished without throwing; the failure
                // path skips both this event and the logged-out message.
                Analytics.TrackEvent("UserLogout", props);
                // Clears the App Center user id and resets the country code, so telemetry sent
                // afterwards carries no signed-out user.
                AppCenter.SetUserId(string.Empty);
                AppCenter.SetCountryCode("nl");

                SetStatusText("Navigating to login page...");
                // Broadcasts the logged-out message with this view model as sender; any navigation
                // that follows is up to the subscribers.
                MessagingCenter.Send(this, "TalveNex-LoggedOut");
            }
            catch (Exception e)
            {
                // Uses userId and userName captured inside the try; if the exception came before
                // they were read, both are reported as null.
                Crashes.TrackError(e, new Dictionary<string, string>(AppCenterHelper.InitializeViewModelProperties(this, true))
                    { { "ErrorMessage", $"Error logging out user: {userId}" }, { "UserId", userId }, { "Username", userName } });

                SetStatusText($"Error: {e.Message}");
                    // Returning here still runs the finally block, which leaves this text visible
                    // because it starts with "Error:".
                    return;
            }
            finally
            {
                Settings.Current.DeviceId = savedDeviceId;
                Settings.Current.PushToken = savedPushToken;
                userId = null;
                userName = null;
                // Cleared before the posted UI update, so CanLogout is already true when
                // ChangeCanExecute re-queries it.
                _loggingOut = false;
                Device.BeginInvokeOnMainThread(() =>
                {
                    IsBusy = false;
                    LogoutCmd.ChangeCanExecute();
                    // After a success the status line is hidden; an error message stays on screen
                    // until the next logout attempt replaces it.
                    if (!StatusText.StartsWith("Error:", StringComparison.OrdinalIgnoreCase))
                        StatusVisible = false;
                });
                // Disposed only after the chain ends, by which time the push step has completed or
                // been cancelled.
                pushToken?.Dispose();
                pushToken = null;
            }
        }

        /// <summary>
        /// Removes the entry keyed by the user id from every FFImageLoading cache type; the final
        /// true also removes similar keys.
        /// </summary>
        private async Task CleanFFImageCache(IDictionary<string, string> props, string cacheKey)
        {
            try
            {
                SetStatusText("Cleaning image cache...");
                await ImageService.Instance.InvalidateCacheEntryAsync(cacheKey, CacheType.All, true).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TrackError(ex, "Error cleaning FFImage cache!", props);
            }
        }

        /// <summary>
        /// Calls CheckOut only when CheckInService reports a check-in, so logging out while already
        /// checked out makes no call.
        /// </summary>
        private async Task EnsureCheckedOut(IDictionary<string, string> props)
        {
            try
            {
                SetStatusText("Ensuring user is checked out...");
                if (CheckInService.IsCheckedIn)
                    await CheckInService.CheckOut("Logout").ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TrackError(ex, "Error ensuring check-out!", props);
            }
        }

        /// <summary>
        /// Skipped silently when MobileService, its SyncContext, or its initialization is missing.
        /// A push cancelled by the 30-second token throws and is tracked like any other error.
        /// </summary>
        private async Task PushLatestChanges(IDictionary<string, string> props, CancellationTokenSource cancellationTokenSource)
        {
            try
            {
                if (MobileService?.SyncContext?.IsInitialized ?? false)
                {
                    SetStatusText("Pushing latest changes...");
                    await MobileService.SyncContext.PushAsync(cancellationTokenSource.Token).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TrackError(ex, "Error pushing latest changes!", props);
            }
        }

        /// <summary>
        /// Awaits a 1 ms delay and does no other work.
        /// </summary>
        private async Task AdLogout(IDictionary<string, string> props)
        {
            try
            {
                await Task.Delay(1);
            }
            catch (Exception ex)
            {
                TrackError(ex, "Error logging out of AzureAD!", props);
            }
        }

        /// <summary>
        /// Any exception, including one from a null MobileService, is tracked here and logout moves
        /// on to the database purge.
        /// </summary>
        private async Task LogoutMobileService(IDictionary<string, string> dictionary)
        {
            try
            {
                SetStatusText("Logging out of service...");
                await MobileService.LogoutAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TrackError(ex, "Error logging out of Mobile App Service!", dictionary);
            }
        }

        private async Task CleanMobileServiceDb(IDictionary<string, string> props)
        {
            try
            {
                SetStatusText("Cleaning local database...");
                // The user's trips were pushed by PushLatestChanges; what is still pending is
                // dropped with them, and the trip pull starts over for the next user.
                if (MobileService.SyncContext?.IsInitialized ?? false)
                {
                    var trips = MobileService.GetSyncTable<UserTripItem>();
                    var positions = MobileService.GetSyncTable<TripPositionItem>();
                    // TripLast28Days is the same query id that TripOverviewViewModel.PullTrips
                    // pulls with; Where(i => true) selects every row, and force=true lets the
                    // purge run even with pending operations.
                    await trips.PurgeAsync("TripLast28Days", trips.Where(i => true), true, CancellationToken.None).ConfigureAwait(false);
                    // Positions are purged with a null query id, so no incremental pull state is
                    // reset for that table.
                    await positions.PurgeAsync(null, positions.Where(i => true), true, CancellationToken.None).ConfigureAwait(false);
                }

            }
            catch (Exception ex)
            {
                TrackError(ex, "Error cleaning Mobile App Service database!", props);
            }
        }

        private async Task StopGps(IDictionary<string, string> props)
        {
            try
            {
                SetStatusText("Stopping location monitoring...");
                await LocationService.StopMonitor(false).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TrackError(ex, "Error stopping GPS!", props);
            }
        }

        /// <summary>
        /// Runs synchronously; DependencyService.Get returns null when no platform registers
        /// IGeofenceHelper, and the null-conditional call then does nothing.
        /// </summary>
        private void StopGeofence(IDictionary<string, string> props)
        {
            try
            {
                var geofenceHelper = DependencyService.Get<IGeofenceHelper>();
                geofenceHelper?.StopService();
            }
            catch (Exception ex)
            {
                TrackError(ex, "Error stopping Geofence service!", props);
            }
        }

        private async Task CleanAdalCache(IDictionary<string, string> props)
        {
            try
            {
                SetStatusText("Clearing token cache...");
                await MobileService.ClearCache();
            }
            catch (Exception ex)
            {
                TrackError(ex, "Error cleaning ADAL cache!", props);
            }
        }

        /// <summary>
        /// Returns before setting any status text when no INotificationService is registered.
        /// ExecLogout restores the saved push token setting whether or not unregistering succeeds.
        /// </summary>
        private async Task UnRegisterPush(IDictionary<string, string> dictionary)
        {
            try
            {
                var pushService = DependencyService.Get<INotificationService>();
                if (pushService == null)
                    return;
                SetStatusText("Un-registering the push service...");
                await pushService.UnRegisterAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                TrackError(ex, "Error un-registering push notifications!", dictionary);
            }
        }

        /// <summary>
        /// Same pattern as UnRegisterPush but synchronous: no status text and no call when
        /// ILocalNotificationService is not registered.
        /// </summary>
        private void CancelNotifications(IDictionary<string, string> dictionary)
        {
            try
            {
                var notificationService = DependencyService.Get<ILocalNotificationService>();
                if (notificationService == null)
                    return;
                SetStatusText("Un-registering the local notification service...");
                notificationService.CancelAllNotifications();
            }
            catch (Exception ex)
            {
                TrackError(ex, "Error un-registering push notifications!", dictionary);
            }
        }

        /// <summary>
        /// Not wrapped in try/catch, so a failing Remove throws into ExecLogout's catch and the
        /// logged-out message is not sent. Each of the five token names is removed twice: from
        /// Preferences under keys with the SecStoragePlugin_ prefix and from SecureStorage under
        /// the unprefixed keys.
        /// </summary>
        private void CleanDoorServiceTokens()
        {
            const string servicePrefix = "Salto-";
            const string keyPrefix = "SecStoragePlugin_";

            Preferences.Remove($"{keyPrefix}{servicePrefix}AccessToken");
            Preferences.Remove($"{keyPrefix}{servicePrefix}IdToken");
            Preferences.Remove($"{keyPrefix}{servicePrefix}RefreshToken");
            Preferences.Remove($"{keyPrefix}{servicePrefix}DeviceRegistration");
            Preferences.Remove($"{keyPrefix}{servicePrefix}MobileKey");

            SecureStorage.Remove($"{servicePrefix}AccessToken");
            SecureStorage.Remove($"{servicePrefix}IdToken");
            SecureStorage.Remove($"{servicePrefix}RefreshToken");
            SecureStorage.Remove($"{servicePrefix}DeviceRegistration");
            SecureStorage.Remove($"{servicePrefix}MobileKey");
        }

        /// <summary>
        /// Happens when an error occurs the message and name of calling operation are added as property and the error is tracked.
        /// </summary>
        /// <param name="ex">The exception object</param>
        /// <param name="message">The message to display</param>
        /// <param name="props">The properties dictionary to append to</param>
        /// <param name="callingMethod">The calling method (automatically supplied by system when omitted on call)</param>
        private void TrackError(Exception ex, string message, IDictionary<string, string> props,
            [CallerMemberName] string callingMethod = null)
        {
            // Builds a new dictionary per call, so the shared props are never modified and
            // repeated calls cannot collide on LogoutMethod or ErrorMessage.
            Crashes.TrackError(ex,
                new Dictionary<string, string>(props)
                    { { "LogoutMethod", callingMethod }, { "ErrorMessage", message } });
        }
        
        /// <summary>
        /// Called off the UI thread, it posts itself to the main thread and returns at once, so the
        /// text changes later; the re-entered call is then on the UI thread and assigns directly.
        /// </summary>
        private void SetStatusText(string text)
        {
            if (!UiThreadHelper.IsUiThread())
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    SetStatusText(text);
                });
                return;
            }

            StatusText = text;
        }
        
        /// <summary>
        /// Tries the page's back-button handling first and pops a modal page only when that returns
        /// false. BackMethod records which path ran; when navigation throws, LogoutCancelled is not
        /// sent and the exception is tracked instead.
        /// </summary>
        private async void ExecGoBack()
        {
            var props = new Dictionary<string, string>(AppCenterHelper.InitializeViewModelProperties(this))
                { { "UserId", Settings.Current.MobileUserId } };
            try
            {
                if (Application.Current.MainPage.SendBackButtonPressed())
                    props.Add("BackMethod", "BackButton-Send");
                else
                {
                    var popped = await Application.Current.MainPage.Navigation.PopModalAsync();
                    // A null popped page counts as Navigation-NOT-Popped, as does any page that is
                    // not a LogoutPage.
                    if (popped?.GetType() == typeof(LogoutPage))
                        props.Add("BackMethod", "Navigation-Popped");
                    else
                        props.Add("BackMethod", "Navigation-NOT-Popped");
                }

                Analytics.TrackEvent("LogoutCancelled", props);
            }
            catch (Exception ex)
            {
                props.Add("ErrorMessage", "Error navigating await from logout page!");
                Crashes.TrackError(ex, props);
            }
        }
    }
}
