/*
 * A trip meter screen that starts and stops GPS trip monitoring through LocationService and shows
 * the elapsed time, distance and last position. Each start and stop command sets a clicked flag
 * and IsBusy, then re-evaluates all three commands so the buttons are disabled while the action
 * runs; a finally block clears the flags again on the main thread. A TravelStart of
 * DateTimeOffset.MinValue means no trip is being recorded, and IsRecording, IsNotRecording and
 * TravelTime are all derived from it. While a trip runs, a one-second timer refreshes the time and
 * distance until _stopTimer becomes true, which happens on stop, on page disappearing or in the
 * finalizer.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.Toolkit.XamarinForms.Helpers;

namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
    public class UserTripViewModel : BaseViewModel
    {
        private Boolean _startTripClicked = false;
        private Boolean _startTmsClicked = false;
        private Boolean _stopTripClicked = false;
        /// <summary>
        /// True means no update timer is running. It starts as true so the first StartTripUpdate
        /// can start one.
        /// </summary>
        private Boolean _stopTimer = true;
        private Double _travelDistance = default;
        private String _loadingText = default;
        private String _tripRole = default;
        /// <summary>
        /// MinValue is the "not recording" sentinel that IsRecording and TravelTime compare
        /// against.
        /// </summary>
        private DateTimeOffset _travelStart = DateTimeOffset.MinValue;
        /// <summary>
        /// When LocationService has no current role, OnPageAppearing falls back to the first entry
        /// here.
        /// </summary>
        public ObservableCollection<String> TripRoles { get; } = new ObservableCollection<String>(new[] {"Bestuurder", "Meerijden", "Stage", "Vervangend werk", "Prive"});

        public UserTripViewModel()
        {
            Title = "Tripmeter";
            StartTripCmd = new Command(ExecStartTrip, CanStartTrip);
            StartTmsCmd = new Command(ExecStartTms, CanStartTms);
            StopTripCmd = new Command(ExecStopTrip, CanStopTrip);
        }

        ~UserTripViewModel()
        {
            _stopTimer = true;
        }

        public Command StartTripCmd { get; }
        public Command StartTmsCmd { get; }
        public Command StopTripCmd { get; }
        public DateTimeOffset TravelStart
        {
            get => _travelStart;
            // The callback raises change notifications for TravelTime, IsRecording and
            // IsNotRecording, because they are computed from TravelStart and have no setters of
            // their own.
            private set => SetProperty(ref _travelStart, value, () =>
            {
                OnPropertyChanged(nameof(TravelTime));
                OnPropertyChanged(nameof(IsRecording));
                OnPropertyChanged(nameof(IsNotRecording));
            }, propertyName: nameof(TravelStart));
        }

        public Double TravelDistance
        {
            get => _travelDistance;
            set => SetProperty(ref _travelDistance, value);
        }

        public Boolean? IsMeasuringTrip => LocationService.IsMeasuringTrip;

        public String LastKnownLocation
        {
            get
            {
                // Both null and false give null here, so the location is shown only while
                // measuring is reported as true.
                if (IsMeasuringTrip != true)
                    return null;

                var lastLocation = Settings.Current.LastPositionModel;
                if (lastLocation == null)
                    return null;

                // N3 rounds the coordinates to three decimals, so a latitude of 52.12345 prints as
                // "52.123".
                return $"Lat: {lastLocation.Latitude:N3}, Lon: {lastLocation.Longitude:N3}, Head: {lastLocation.Heading:N2}, \r\nS: {lastLocation.Speed:N2} m/s, Acc: {lastLocation.Accuracy}";
            }
        }
        public Boolean IsRecording => TravelStart > DateTimeOffset.MinValue;
        public Boolean IsNotRecording => !IsRecording;

        /// <summary>
        /// This is recomputed against the current time on every read, which is why TimerTick raises
        /// its change notification each second.
        /// </summary>
        public TimeSpan TravelTime => TravelStart == DateTimeOffset.MinValue
            ? TimeSpan.Zero
            : DateTimeOffset.Now - TravelStart;
        public String LoadingText
        {
            get => _loadingText;
            set => SetProperty(ref _loadingText, value);
        }

        public String TripRole
        {
            get => _tripRole;
            set => SetProperty(ref _tripRole, value);
        }

        protected override void OnPageAppearing()
        {
            base.OnPageAppearing();

            if (!String.IsNullOrWhiteSpace(LocationService.CurrentRole))
                TripRole = LocationService.CurrentRole;

            else
                TripRole = TripRoles.FirstOrDefault();

            // Anything other than true counts as not recording. A running trip resumes with the
            // service's start time and distance, and any other state resets the service's trip.
            if (Settings.Current.IsRecordingTrip == true)
            {
                TravelStart = LocationService.TripStart;
                TravelDistance = LocationService.DistanceTraveled;
                StartTripUpdate();
            }
            else
            {
                LocationService.ResetTrip();
            }
        }

        protected override void OnPageDisappearing()
        {
            _stopTimer = true;
            base.OnPageDisappearing();
        }

        private void SetLoadingText(String text)
        {
            // Off the UI thread, the setter is re-queued through this same method on the main
            // thread so LoadingText is only set there.
            if (!UiThreadHelper.IsUiThread())
            {
                Device.BeginInvokeOnMainThread(() => SetLoadingText(text));
                return;
            }

            LoadingText = text;
        }

        private Boolean CanStartTrip() => !_startTripClicked && !IsBusy;

        private async void ExecStartTrip()
        {
            if (_startTripClicked)
                return;

            // Caps the wait for a first position at 10 seconds.
            var cts = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(10));

            try
            {
                // Permissions are checked before the busy flags are set. If this throws, the catch
                // blocks handle it and the finally still clears the flags.
                await LocationService.EnsurePermissions("ExecStartTrip");

                _startTripClicked = IsBusy = true;
                StopTripCmd.ChangeCanExecute();
                StartTripCmd.ChangeCanExecute();
                StartTmsCmd.ChangeCanExecute();

                SetLoadingText("GPS wordt gestart...");

                // ConfigureAwait(true) resumes on the captured context, so the property setters
                // below run where they were started.
                var startPosition = await LocationService.StartMonitor(TripRole).ConfigureAwait(true);

                // A null result means the monitor started without a position fix yet, so the code
                // waits for the first position before reading the trip start.
                if (startPosition == null)
                {
                    SetLoadingText("GPS gestart, wachten op locatie...");
                    await LocationService.WaitForFirstPosition(cts.Token).ConfigureAwait(true);
                }

                // The service's start time moves TravelStart above MinValue, which switches
                // IsRecording to true.
                TravelStart = LocationService.TripStart;

                SetLoadingText("Start locatie bepaald, de meeting loopt...");

                TravelDistance = LocationService.DistanceTraveled;
                TripRole = LocationService.CurrentRole;
                StartTripUpdate();
            }
            catch (Plugin.Geolocator.Abstractions.GeolocationException gl)
            {
                await HandleGeolocationException(gl, "ExecStartTrip");
            }
            catch (Exception ex)
            {
                var customProperties = new TalveNex.Toolkit.Base.Helpers.Dict(AppCenterHelper.InitializeViewModelProperties(this))
                {
                    { "ErrorMessage", "Error starting trip meter!" }
                };
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex, customProperties);
            }
            finally
            {
                // Clearing the flags re-enables the commands whether the start succeeded or
                // failed.
                Device.BeginInvokeOnMainThread(() =>
                {
                    _startTripClicked = IsBusy = false;
                    StopTripCmd.ChangeCanExecute();
                    StartTripCmd.ChangeCanExecute();
                    StartTmsCmd.ChangeCanExecute();
                });
            }
        }

        private void StartTripUpdate()
        {
            // While a timer is already running, this returns early so repeated starts or page
            // appearances add no second timer.
            if (!_stopTimer)
                return;

            _stopTimer = false;

            // Device.StartTimer keeps calling TimerTick every second for as long as it returns
            // true.
            Device.StartTimer(TimeSpan.FromSeconds(1), TimerTick);
        }

        private Boolean TimerTick()
        {
            try
            {
                OnPropertyChanged(nameof(TravelTime));
                TravelDistance = LocationService.DistanceTraveled;
            }
            catch (Exception ex)
            {
                var customProperties = new TalveNex.Toolkit.Base.Helpers.Dict(AppCenterHelper.InitializeViewModelProperties(this))
                {
                    { "ErrorMessage", "Error updating trip meter!" }
                };
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex, customProperties);
            }

            // Returning false ends the timer loop once _stopTimer is set, and resets no other
            // state.
            return !_stopTimer;
        }

        private Boolean CanStartTms() => !_startTmsClicked && !IsBusy;

        /// <summary>
        /// ExecStartTrip is async void and is not awaited. The finally clears _startTmsClicked as
        /// soon as that method reaches its first await, so this flag only covers the synchronous
        /// part of the start.
        /// </summary>
        private void ExecStartTms()
        {
            if (_startTmsClicked)
                return;

            try
            {
                _startTmsClicked = true;

                ExecStartTrip();
            }
            finally
            {
                _startTmsClicked = false;
            }

            // Start TMS app after small delay when starting the trip
            System.Threading.Tasks.Task.Delay(250).ContinueWith(async task =>
            {
                await Launcher.OpenAsync(AppParameters.TmsUrl);
            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
        }

        private Boolean CanStopTrip() => !_stopTripClicked && !IsBusy;

        private async void ExecStopTrip()
        {
            if (_stopTripClicked)
                return;

            try
            {
                _stopTripClicked = IsBusy = true;
                StopTripCmd.ChangeCanExecute();
                StartTripCmd.ChangeCanExecute();
                StartTmsCmd.ChangeCanExecute();

                // The monitor is stopped before the trip is reset. Setting TravelStart back to
                // MinValue then flips IsRecording to false and TravelTime to zero.
                await LocationService.StopMonitor(true).ConfigureAwait(true);

                LocationService.ResetTrip();

                TravelStart = DateTimeOffset.MinValue;
                TravelDistance = 0.0d;
            }
            catch (Exception ex)
            {
                var customProperties = new TalveNex.Toolkit.Base.Helpers.Dict(AppCenterHelper.InitializeViewModelProperties(this))
                {
                    { "ErrorMessage", "Error stopping trip meter!" }
                };
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex, customProperties);
            }
            finally
            {
                // This is set in finally, so the timer stops at its next tick even when stopping
                // the monitor threw.
                _stopTimer = true;
                Device.BeginInvokeOnMainThread(() =>
                {
                    _stopTripClicked = IsBusy = false;
                    StopTripCmd.ChangeCanExecute();
                    StartTripCmd.ChangeCanExecute();
                    StartTmsCmd.ChangeCanExecute();
                });
            }
        }
    }
}
