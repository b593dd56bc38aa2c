/*
 * Records vehicle trips from device location updates and stores them in offline sync tables that
 * are pushed to a mobile backend. StartMonitor starts the shared geolocator listening and creates
 * a placeholder trip row whose Id becomes TripId. From then on, each PositionChanged event stores
 * the position in Settings, adds to the running distance and inserts a point tagged with TripId.
 * StopMonitor stops listening and hands off to FinishTrip, which computes distance and point count
 * from the stored points, adds the end point and pushes. Trip state lives in fields and is copied
 * to and from Settings by SaveData and LoadData at lifecycle events. Saved JSON trip logs and
 * trips left unfinished are also uploaded or completed here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure.MobileServices.SQLiteStore;
using Microsoft.WindowsAzure.MobileServices.Sync;
using Newtonsoft.Json;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using TalveNex.TimeManagerApp.Library.Models;
using TalveNex.TimeManagerApp.Library.ResponseObjects;
using TalveNex.TimeManagerApp.Shared.Extensions;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.Interfaces;
using TalveNex.TimeManagerApp.Shared.Models;

using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using TalveNex.Toolkit.Base.Extensions;
using TalveNex.Toolkit.Base.Helpers;
using TalveNex.Toolkit.XamarinForms.Interfaces;
using Xamarin.Essentials;
using Settings = TalveNex.TimeManagerApp.Shared.Helpers.Settings;

namespace TalveNex.TimeManagerApp.Shared.Services
{
    /// <summary>
    /// The event handlers and the async trip methods share one set of trip fields, so the order in
    /// which StartMonitor sets TripId and _inTripMode decides which positions become trip points.
    /// </summary>
    public class LocationService : ServiceBase, ILocationService, ILifeCycleEnabled
    {
        #region --- private fields ---

        /// <summary>
        /// Trip-mode flag: true while recording, false after a failed start or a stop, null after a
        /// reset or when read while the geolocator is not listening. Only true lets
        /// GeolocatorPositionChanged add distance and insert points.
        /// </summary>
        private bool? _inTripMode;
        /// <summary>
        /// Stays null from the start of a trip until the first point has been inserted;
        /// GeolocatorPositionChanged then sets it to true. Because distance is only added while it
        /// is true, the first point of a trip never adds distance.
        /// </summary>
        private bool? _hasMorePoints;
        /// <summary>
        /// Id of the UserTripItem row created by CreateTrip. Every point row inserted during the
        /// trip copies it as its TripId. FinishTrip clears it only after a push succeeds.
        /// </summary>
        private string _tripId;
        /// <summary>
        /// Holds the Settings position as it was just before GeolocatorPositionChanged overwrites
        /// it with the new one. Distance is measured from this value.
        /// </summary>
        private PositionModel _previousPosition;

        #endregion --- private fields ---


        #region --- public constructors / destructors ---

        /// <summary>
        /// Subscribes to the process-wide geolocator. The handlers run for every position the
        /// geolocator reports, whether or not a trip is being recorded.
        /// </summary>
        public LocationService()
        {
            CrossGeolocator.Current.PositionChanged += GeolocatorPositionChanged;
            CrossGeolocator.Current.PositionError += GeolocatorPositionError;
        }

        /// <summary>
        /// The finalizer detaches the handlers and writes the trip state to Settings as a last
        /// save.
        /// </summary>
        ~LocationService()
        {
            CrossGeolocator.Current.PositionChanged -= GeolocatorPositionChanged;
            CrossGeolocator.Current.PositionError -= GeolocatorPositionError;
            SaveData();
        }

        #endregion --- public constructors / destructors ---


        #region --- public properties ---

        /// <summary>
        /// Gets the trip identifier related to this monitor instance
        /// </summary>
        private string TripId
        {
            get => _tripId;
            set => _tripId = value;
        }

        /// <inheritdoc />
        public PositionModel LastPositionSettings { get; private set; }

        /// <inheritdoc />
        public PositionModel LastPositionService { get; private set; }

        /// <inheritdoc />
        public DateTimeOffset TripStart { get; private set; }

        /// <inheritdoc />
        public double DistanceTraveled { get; private set; }

        /// <inheritdoc />
        public string CurrentRole { get; private set; }

        /// <inheritdoc />
        public bool? IsMeasuringTrip
        {
            // Reading this property can change it: once the geolocator has stopped listening, any
            // stored true or false is dropped to null. Callers therefore see null instead of a
            // stale state.
            get
            {
                if (!CrossGeolocator.Current.IsListening && _inTripMode != null)
                    _inTripMode = null;

                return _inTripMode;
            }
        }

        #endregion --- public properties ---


        #region --- public methods ---

        /// <inheritdoc />
        public void OnStart()
        {
            // LoadData must run first so the fields match what was saved before.
            // RestoreState(true) returns at once, so no listening is resumed at start-up.
            LoadData();
            RestoreState(true);
        }

        /// <inheritdoc />
        public void OnResume()
        {
        }

        /// <inheritdoc />
        public void OnSleep()
        {
            // Persists the trip fields so a later OnStart can restore them through LoadData.
            SaveData();
        }

        #endregion // --- public methods ---


        #region --- private methods ---

        /// <summary>
        /// Copies each trip field into Settings. TripStart is stored as a UTC DateTime with no
        /// offset, so a local start of 09:00 +02:00 is saved as 07:00. LoadData turns it back with
        /// ToLocalTime.
        /// </summary>
        private void SaveData([CallerMemberName] string callingMethod = null)
        {
            Settings.Current.TripId = TripId;
            Settings.Current.TripStarted = TripStart.ToUniversalTime().DateTime;
            Settings.Current.TripDistance = DistanceTraveled;
            Settings.Current.TripHasMorePoints = _hasMorePoints;
            Settings.Current.TripRole = CurrentRole;
            Settings.Current.IsRecordingTrip = _inTripMode;
        }

        /// <summary>
        /// Mirror of SaveData. The saved UTC DateTime is converted back to a local DateTimeOffset,
        /// so a stored 07:00 UTC becomes 09:00 in a +02:00 zone.
        /// </summary>
        private void LoadData([CallerMemberName] string callingMethod = null)
        {
            TripId = Settings.Current.TripId;
            TripStart = Settings.Current.TripStarted.ToLocalTime();
            DistanceTraveled = Settings.Current.TripDistance;
            _hasMorePoints = Settings.Current.TripHasMorePoints;
            CurrentRole = Settings.Current.TripRole;
            _inTripMode = Settings.Current.IsRecordingTrip;
        }

        /// <summary>
        /// Only a call with onStart false does any work. It restarts listening when Settings says a
        /// trip is being recorded but the geolocator is idle.
        /// </summary>
        private void RestoreState(bool onStart = false)
        {
            if (onStart)
                return;

            if (Settings.Current.IsRecordingTrip.GetValueOrDefault(false) && !CrossGeolocator.Current.IsListening)
            {
                // ResumeListening is started on a separate task and not awaited, so the caller
                // continues before listening has started. Its failures are only reported to
                // Crashes.
                Task.Factory.StartNew(ResumeListening);
            }
        }

        /// <summary>
        /// Restarts listening with the same interval, distance and listener settings as
        /// StartMonitor. It does not create a trip or reset any trip field, so the trip restored by
        /// LoadData continues with the same TripId.
        /// </summary>
        private async Task ResumeListening()
        {
            // This value is also the accuracy limit that CalculateDistance and
            // GeolocatorPositionChanged use to accept a point for distance.
            CrossGeolocator.Current.DesiredAccuracy = 25;
            var listenerConfig = GetListenerSettings();
            var startedSuccessfully = false;

            var updateInterval = Settings.Current.LocationMonitoringMinimumTime;
            var updateEveryMeters = Settings.Current.LocationMonitoringMinimumDistance;
            try
            {
                startedSuccessfully = await CrossGeolocator.Current.StartListeningAsync(
                        updateInterval,
                        updateEveryMeters,
                        CrossGeolocator.Current.SupportsHeading,
                        listenerConfig
                    ).ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                // Error properties record the settings used for the failed start, so the failure
                // can be matched to the configured interval and distance.
                var props = new Dictionary<string, string>(
                                AppCenterHelper.InitPropertiesWithErrorMessage("Error resuming location monitoring!"))
                            {
                                ["GPS-MonitorIntervalTime"] = updateInterval.ToString("g"),
                                ["GPS-MonitorIntervalDistance"] = updateEveryMeters.ToString("N"),
                                ["GPS-MonitorMovementType"] = listenerConfig.ActivityType.ToString(),
                                ["GPS-SupportsHeading"] = CrossGeolocator.Current.SupportsHeading.ToString(),
                                ["GPS-MovementTypeSetting"] = listenerConfig.ActivityType.ToString()
                            };
                Crashes.TrackError(ex, props);
            }
        }

        /// <summary>
        /// Builds the background listener options. The deferral distance is the same setting as the
        /// minimum update distance. The activity type is fixed and does not follow the
        /// movement-type setting.
        /// </summary>
        private static ListenerSettings GetListenerSettings()
        {
            var listenerConfig = new ListenerSettings
            {
                ActivityType = ActivityType.AutomotiveNavigation,
                AllowBackgroundUpdates = true,
                DeferLocationUpdates = true,
                DeferralDistanceMeters = Settings.Current.LocationMonitoringMinimumDistance,
                ListenForSignificantChanges = true,
                PauseLocationUpdatesAutomatically = true
            };
            return listenerConfig;
        }

        /// <summary>
        /// Reads every TripLog-*.json file in the documents folder, turns each into a trip row plus
        /// its point rows in the local sync tables, and then pushes once. Nothing here deletes or
        /// renames the files.
        /// </summary>
        public async Task UploadSavedTrips()
        {
            var documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // Starts as an empty array, so the loop does nothing if listing the folder throws
            // before the assignment.
            var tripFiles = new string[0];
            // Tracks the file being processed so a crash report can name the file that failed.
            string lastTripFile = null;
            try
            {
                tripFiles = Directory.GetFiles(documentsPath, "TripLog-*.json");

                var serializer = JsonSerializer.CreateDefault();
                // Extra JSON properties with no matching model member are ignored instead of
                // failing deserialization.
                serializer.MissingMemberHandling = MissingMemberHandling.Ignore;
                
                // Both tables are fetched once and shared by every file in the loop.
                var tripsTable = MobileClient.GetSyncTable<UserTripItem>();
                var positionsTable = MobileClient.GetSyncTable<TripPositionItem>();

                foreach (var tripFile in tripFiles)
                {
                    lastTripFile = tripFile;

                    var tripInfo = LoadTrip(serializer, tripFile);
                    // A file that cannot be read ends the whole upload. Later files are skipped
                    // and no push happens, so trips inserted from earlier files stay queued
                    // locally until some other push.
                    if (tripInfo == null)
                    {
                        Analytics.TrackEvent(
                            "UnableToLoadTripFile",
                            new Dict
                            {
                                ["TripFilePath"] = tripFile
                            });
                        return;
                    }

                    // Each call gives the trip a new GUID, so running the upload again on the same
                    // files inserts the same trips again with new ids.
                    await InsertTrip(tripInfo, tripsTable, positionsTable, tripFile);

                    Analytics.TrackEvent(
                        "TripFileInserted",
                        new Dict
                        {
                            ["TripFilePath"] = tripFile,
                            ["ProcessedAt"] = DateTimeOffset.UtcNow.ToString()
                        });
                }

                // A single push sends all the queued inserts. A push failure is not a
                // MobileServiceInvalidOperationException, so it is reported by the general catch
                // below.
                await MobileClient.SyncContext.PushAsync();
            }
            catch (MobileServiceInvalidOperationException mobileEx)
            {
                // Reads the server's error body so the crash report carries the service message
                // along with the exception.
                var respMessage = await MobileServiceHelper.ExtractError(mobileEx);
                Crashes.TrackError(
                    mobileEx,
                    new Dictionary<string, string>
                    {
                        ["ErrorMessage"] = $"Mobile service error with response: {respMessage?.Message}"
                    });
            }
            catch (Exception ex)
            {
                var props = new Dict(AppCenterHelper.InitPropertiesWithErrorMessage("Error uploading trips!"))
                            {
                                ["LastTripFile"] = lastTripFile
                            };
                Crashes.TrackError(ex, props);
            }
        }

        /// <summary>
        /// The trip row gets an upper-case GUID as its Id. Its created and updated times come from
        /// the file's timestamps instead of the current time. Every position is then inserted with
        /// that Id as its TripId.
        /// </summary>
        private static async Task InsertTrip(
            TripSummaryModel tripInfo,
            IMobileServiceSyncTable<UserTripItem> tripsTable,
            IMobileServiceSyncTable<TripPositionItem> positionsTable,
            string tripFile)
        {
            var item = new UserTripItem
            {
                Id = Guid.NewGuid().ToUpperString(),
                PointCount = tripInfo.PointCount,
                DesiredAccuracy = tripInfo.DesiredAccuracy,
                TravelDistance = tripInfo.TravelDistance,
                TripStart = tripInfo.TripStart,
                TripEnd = tripInfo.TripEnd,
                TripRole = tripInfo.TripRole,
                CreatedAt = File.GetCreationTimeUtc(tripFile),
                UpdatedAt = File.GetLastWriteTimeUtc(tripFile)
            };
            // The trip row goes in before its points, so the points reference a trip that is
            // already queued.
            await tripsTable.InsertAsync(item).ConfigureAwait(false);
            foreach (var tripData in tripInfo.TripData)
            {
                var positionItem = (TripPositionItem)tripData;
                // Point ids have the form "<installation id>=<upper-case GUID>". This keeps them
                // distinct across devices as well as within one device.
                positionItem.Id = tripsTable.MobileServiceClient.InstallationId + "=" + Guid.NewGuid().ToUpperString();
                positionItem.TripId = item.Id;
                await positionsTable.InsertAsync(positionItem).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Returns null when the file cannot be opened or parsed, after reporting the error to
        /// Crashes. It also returns null when the file holds a JSON null. The caller treats null as
        /// a reason to stop the upload.
        /// </summary>
        private static TripSummaryModel LoadTrip(
            JsonSerializer serializer,
            string tripFilePath)
        {
            TripSummaryModel tripInfo = null;
            StreamReader streamReader = null;
            JsonTextReader jsonReader = null;
            try
            {
                streamReader = File.OpenText(tripFilePath);
                jsonReader = new JsonTextReader(streamReader);
                tripInfo = serializer.Deserialize<TripSummaryModel>(jsonReader);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(
                    ex,
                    new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Error loading trip file!"))
                    {
                        ["TripFile"] = tripFilePath
                    });
            }
            finally
            {
                // The JSON reader is closed first. Newtonsoft's JsonTextReader closes its
                // underlying reader by default, and closing and disposing the StreamReader again
                // afterwards is allowed.
                jsonReader?.Close();
                streamReader?.Close();
                streamReader?.Dispose();
            }
            return tripInfo;
        }

        /// <inheritdoc />
        public async Task<PositionModel> GetLatestPosition(bool requestWhenUnavailable)
        {
            // Chooses a position in several steps: the newer of the two Settings positions, then
            // the geolocator's cached fix if it has one, then a fresh request when nothing was
            // found or the choice is from an earlier day.
            PositionModel result = null;
            PositionModel localPosition = null;
            PositionModel lastKnownLocalPosition = null;

            #region fetch local position available

            // Exceptions from reading a stored model are swallowed, so a model that cannot be read
            // counts as no position.
            try
            {
                localPosition = Settings.Current.LastPositionModel;
            }
            catch (Exception) { }

            try
            {
                lastKnownLocalPosition = Settings.Current.LastKnownPositionModel;
            }
            catch (Exception) { }

            result = localPosition;
            // Takes the newer position by GpsTimestamp. For example, a stored position from 10:00
            // and a last known one from 10:05 yield the 10:05 one. If the first is null, the
            // second is used even when it is also null.
            if (result == null || (lastKnownLocalPosition != null && result.GpsTimestamp < lastKnownLocalPosition.GpsTimestamp))
                result = lastKnownLocalPosition;

            #endregion // fetch local position available

            #region return position model

            try
            {
                Position pos = await CrossGeolocator.Current.GetLastKnownLocationAsync().ConfigureAwait(false);
                // A non-null cached fix from the geolocator replaces the Settings choice whatever
                // its age.
                result = pos?.ToPositionModel() ?? result;
            }
            catch (Exception) { }

            // With requestWhenUnavailable false, a null result is returned as is, because the
            // lifted comparison on null is false. A result dated yesterday triggers a request with
            // a 5-second timeout even when the flag is false. That request tries the cached fix
            // first, so it can return the same old position.
            if ((result == null && requestWhenUnavailable) || result?.DeviceTimestamp.Date < DateTime.Today)
                result = await RequestPosition(5);

            return result;

            #endregion // return position model
        }

        /// <inheritdoc />
        public async Task<PositionModel> RequestPosition(int timeOut = 30)
        {
            // Uses the geolocator's cached fix if it has one. Only when none exists does it wait
            // up to timeOut seconds for a new fix with heading. Every error is swallowed and
            // yields null.
            PositionModel result = null;

            #region determine the last known location

            try
            {
                Position pos = await CrossGeolocator.Current.GetLastKnownLocationAsync().ConfigureAwait(false);
                result = pos?.ToPositionModel();
            }
            catch (Exception) { }

            if (result == null)
            {
                try
                {
                    // No cancellation token is passed, so only the timeout ends the wait. A
                    // timeout surfaces as TaskCanceledException and leaves the result null.
                    Position pos = await CrossGeolocator.Current.GetPositionAsync(TimeSpan.FromSeconds(timeOut), null, true).ConfigureAwait(false);
                    result = pos?.ToPositionModel();
                }
                catch (TaskCanceledException) { }
                catch (Exception) { }
            }

            #endregion // determine the last known location

            // LastPositionService keeps the last successful result. A failed request does not
            // clear it.
            if (result != null)
                LastPositionService = result;

            return result;
        }

        /// <inheritdoc />
        public virtual async Task<PositionModel> StartMonitor(string tripRole)
        {
            // Permission or availability problems make IsGpsAvailable throw GeolocationException,
            // and that exception reaches the caller. A plain false result is checked a second time
            // after 200 ms before the method gives up with Unauthorized.
            var gpsActive = await IsGpsAvailable("StartMonitor").ConfigureAwait(true);
            if (!gpsActive)
            {
                await Task.Delay(TimeSpan.FromMilliseconds(200)).ConfigureAwait(true);
                gpsActive = await IsGpsAvailable("StartMonitor").ConfigureAwait(true);
                if (!gpsActive)
                    throw new GeolocationException(GeolocationError.Unauthorized);
            }

            // Read only so telemetry can report it next to the activity type actually used.
            var movementType = Settings.Current.LocationMonitoringMovementType;
            PositionModel result = null;

            var updateInterval = Settings.Current.LocationMonitoringMinimumTime;
            var updateEveryMeters = Settings.Current.LocationMonitoringMinimumDistance;
            CrossGeolocator.Current.DesiredAccuracy = 25;
            var listenerConfig = GetListenerSettings();
            // GetListenerSettings always uses AutomotiveNavigation. Listening is restarted
            // whenever the geolocator is already listening, so StartListeningAsync is never
            // called while already listening.
            if (CrossGeolocator.Current.IsListening)
                await CrossGeolocator.Current.StopListeningAsync().ConfigureAwait(true);
            var startedSuccessfully = false;
            // The running counters and start time are reset before listening starts. TripStart is
            // set to now even if the start then fails, in which case the failure path sets it to
            // MinValue.
            _hasMorePoints = null;
            DistanceTraveled = 0;
            TripStart = DateTimeOffset.Now;
            try
            {
                // A GeolocationException is rethrown to the caller. Any other exception is logged
                // and leaves startedSuccessfully false, which leads to the reset at the end of the
                // method and a null result.
                startedSuccessfully = await CrossGeolocator.Current.StartListeningAsync(
                    updateInterval,
                    updateEveryMeters,
                    CrossGeolocator.Current.SupportsHeading,
                    listenerConfig
                ).ConfigureAwait(true);
            }
            catch (GeolocationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                var crashProperties = new Dictionary<string, string>(
                                          AppCenterHelper.InitPropertiesWithErrorMessage("Error starting location monitoring!"))
                                      {
                                          { "GPS-MonitorIntervalTime", updateInterval.ToString("g") },
                                          { "GPS-MonitorIntervalDistance", updateEveryMeters.ToString("N") },
                                          { "GPS-MonitorMovementType", listenerConfig.ActivityType.ToString() },
                                          { "GPS-SupportsHeading", CrossGeolocator.Current.SupportsHeading.ToString() },
                                          { "GPS-MovementTypeSetting", movementType.ToString() }
                                      };
                Crashes.TrackError(ex, crashProperties);
            }

            if (startedSuccessfully)
            {
                var pushFired = false;
                // With more than five queued operations, for example six, pending trips are
                // completed in the background and pushFired tells CreateTrip not to push as well.
                // With five or fewer, the work is awaited here and each trip pushes itself.
                if (MobileClient.SyncContext.PendingOperations > 5)
                {
                    CalculatePendingTrips().FireAndForget();
                    pushFired = true;
                }
                else
                {
                    // calculate any pending trips
                    await CalculatePendingTrips().ConfigureAwait(false);
                }

                // TripId is assigned inside CreateTrip before _inTripMode turns true. Positions
                // that arrive before this point only update Settings and are not stored as trip
                // points.
                await CreateTrip(TripStart, tripRole, pushFired).ConfigureAwait(false);
                _inTripMode = true;

                try
                {
                    // get previously known position since starting to listen takes a while
                    result = Settings.Current.LastPositionModel;
                    // A stored position older than five minutes is replaced by the cached fix. For
                    // example, a position stored at 10:00 is replaced when the trip starts at
                    // 10:07, and kept when it starts at 10:03.
                    if (result == null || result.GpsTimestamp < DateTimeOffset.UtcNow.AddMinutes(-5))
                    {
                        var firstPosition = await CrossGeolocator.Current.GetLastKnownLocationAsync();
                        result = firstPosition?.ToPositionModel();
                    }
                }
                catch (Exception ex)
                {
                    var props = new Dict(AppCenterHelper.InitPropertiesWithErrorMessage("Error getting first position!"))
                                {
                                    ["GPS-CurrentDeviceTime"] = TripStart.ToString(CultureInfo.InvariantCulture),
                                    ["GPS-InTripMode"] = _inTripMode?.ToString() ?? "<NOT LISTENING>",
                                    ["GPS-MonitorIntervalTime"] = updateInterval.ToString("g"),
                                    ["GPS-MonitorIntervalDistance"] = updateEveryMeters.ToString("N"),
                                    ["GPS-MonitorMovementType"] = listenerConfig.ActivityType.ToString(),
                                    ["GPS-SupportsHeading"] = CrossGeolocator.Current.SupportsHeading.ToString(),
                                    ["GPS-MovementTypeSetting"] = movementType.ToString()
                                };
                    Crashes.TrackError(ex, props);
                }

                // Only this flag is written to Settings at once. The other fields reach Settings
                // on the next SaveData.
                Settings.Current.IsRecordingTrip = true;
                CurrentRole = tripRole;

                // The chosen first position becomes the trip's first point. A null result inserts
                // nothing.
                await SetTripStartPosition(result);

                Analytics.TrackEvent(
                    "StartedGPS",
                    new Dict(AppCenterHelper.InitializeProperties())
                    {
                        { "GPS-ListeningStarted", startedSuccessfully.ToString(CultureInfo.InvariantCulture) },
                        { "GPS-InTripMode", _inTripMode?.ToString() ?? "<NOT LISTENING>" },
                        { "GPS-MonitorIntervalTime", updateInterval.ToString("g") },
                        { "GPS-MonitorIntervalDistance", updateEveryMeters.ToString("N") },
                        { "GPS-MonitorMovementType", listenerConfig.ActivityType.ToString() },
                        { "GPS-SupportsHeading", CrossGeolocator.Current.SupportsHeading.ToString() },
                        { "GPS-MovementTypeSetting", movementType.ToString() }
                    });

                return result;
            }

            // Failure path: the recording flags and the trip start are reset and null is returned.
            // TripId is not touched here.
            Settings.Current.IsRecordingTrip = false;
            _hasMorePoints = null;
            _inTripMode = false;
            TripStart = DateTimeOffset.MinValue;
            CurrentRole = null;

            return null;
        }

        /// <summary>
        /// Inserts a placeholder trip whose end equals its start and whose point count and distance
        /// are -1. A negative distance is what CalculatePendingTrips looks for, so a trip that
        /// never finishes is completed on a later start. TripId changes only after a successful
        /// insert.
        /// </summary>
        private async Task CreateTrip(DateTimeOffset tripStart, string tripRole, bool pushFired)
        {
            try
            {
                var userTrips = MobileClient.GetSyncTable<UserTripItem>();
                // A null role is replaced by a fixed default role string.
                var userTrip = new UserTripItem
                {
                    Id = Guid.NewGuid().ToUpperString(),
                    TripStart = tripStart,
                    TripEnd = tripStart,
                    DesiredAccuracy = CrossGeolocator.Current.DesiredAccuracy,
                    PointCount = -1,
                    TravelDistance = -1,
                    TripRole = tripRole ?? "Bestuurder"
                };
                await userTrips.InsertAsync(userTrip);
                TripId = userTrip.Id;

                // When the caller has already started a background push, no second push is started
                // here. Otherwise the same more-than-five rule as in StartMonitor chooses between
                // a background push and an awaited push.
                if (!pushFired)
                {
                    if (MobileClient.SyncContext.PendingOperations > 5)
                        MobileClient.SyncContext.PushAsync().FireAndForget();
                    else
                        await MobileClient.SyncContext.PushAsync();
                }
            }
            catch (MobileServicePushFailedException pushFailedEx)
            {
                // Errors are only reported: with both flags false, HandleSyncError neither marks
                // them handled nor discards them.
                await HandleSyncError(
                    pushFailedEx,
                    "Error creating trip!",
                    nameof(InsertTrip),
                    false,
                    false,
                    new Dictionary<string, string>
                    {
                        ["TripId"] = TripId
                    });
            }
            catch (Exception ex)
            {
                var props = new Dict
                {
                    ["ErrorMessage"] = "Error inserting trip start into local database!",
                    ["TripStart"] = tripStart.ToString("s"),
                    ["TripRole"] = tripRole ?? string.Empty,
                    ["TripId"] = TripId
                };
                Crashes.TrackError(ex, props);
            }
        }

        /// <summary>
        /// Inserts the first point of a trip, tagged with the current TripId and given a new
        /// installation-prefixed id. A null position is ignored, and failures are reported instead
        /// of thrown.
        /// </summary>
        private async Task SetTripStartPosition(PositionModel startPosition)
        {
            if (startPosition == null)
                return;

            try
            {
                var pointTable = MobileClient.GetSyncTable<TripPositionItem>();
                var positionItem = (TripPositionItem)startPosition;
                positionItem.Id = MobileClient.InstallationId + "=" + Guid.NewGuid().ToUpperString();
                positionItem.TripId = TripId;

                await pointTable.InsertAsync(positionItem);
            }
            catch (Exception ex)
            {
                var props = new Dict
                {
                    ["ErrorMessage"] = "Error inserting first trip point into local database!",
                    ["TripId"] = TripId
                };
                Crashes.TrackError(ex, props);
            }
        }

        /// <summary>
        /// Runs as async void from the position handler, so nobody awaits it and every exception
        /// must be caught inside. The code before the first await runs at once, so the point takes
        /// the TripId that is current when the event arrives.
        /// </summary>
        private async void AddTripPoint(PositionModel point)
        {
            try
            {
                var pointTable = MobileClient.GetSyncTable<TripPositionItem>();
                var positionItem = (TripPositionItem)point;
                positionItem.Id = MobileClient.InstallationId + "=" + Guid.NewGuid().ToUpperString();
                positionItem.TripId = TripId;

                await pointTable.InsertAsync(positionItem);
            }
            catch (Exception ex)
            {
                var props = new Dict
                {
                    ["ErrorMessage"] = "Error inserting trip point into local database!",
                    ["TripId"] = TripId
                };
                Crashes.TrackError(ex, props);
            }
        }

        /// <summary>
        /// Runs as async void, so StopMonitor returns before this completes. The first phase sets
        /// the trip end, distance and point count and pushes. The second phase adds the end point
        /// and pushes again. The end point goes in after SetTripDetails, so it is counted in
        /// neither the distance nor the point count.
        /// </summary>
        private async void FinishTrip(DateTimeOffset tripEnd, PositionModel endPosition, bool deferPush)
        {
            UserTripItem userTrip = null;
            bool pushSuccess = false;

            IMobileServiceSyncTable<TripPositionItem> pointTable = null;
            try
            {
                var userTrips = MobileClient.GetSyncTable<UserTripItem>();
                pointTable = MobileClient.GetSyncTable<TripPositionItem>();
                // A failure anywhere in this phase is logged, and the second phase still runs.
                userTrip = await userTrips.LookupAsync(TripId);
                userTrip.TripEnd = tripEnd;
                await SetTripDetails(userTrip, pointTable);
                await userTrips.UpdateAsync(userTrip);

                if (!deferPush)
                {
                    await MobileClient.SyncContext.PushAsync();
                    // Only this push, in the first phase, decides whether TripId is cleared in the
                    // finally block below.
                    pushSuccess = true;
                }
            }
            catch (MobileServicePushFailedException pushFailedEx)
            {
                await HandleSyncError(
                    pushFailedEx,
                    "Error finishing trip!",
                    nameof(FinishTrip),
                    true,
                    true,
                    new Dictionary<string, string>
                    {
                        ["TripId"] = TripId,
                        ["PointCount"] = userTrip?.PointCount.ToString() ?? "-1",
                        ["DeferredPush"] = deferPush.ToString()
                    });
            }
            catch (Exception ex)
            {
                var props = new Dict
                {
                    ["ErrorMessage"] = "Error updating trip into local database!",
                    ["TripId"] = TripId,
                    ["DeferredPush"] = deferPush.ToString()
                };
                Crashes.TrackError(ex, props);
            }

            try
            {
                // The end position is skipped when it equals the position in Settings.
                // GeolocatorPositionChanged stored that position, and while recording it was
                // inserted as a point too.
                if (endPosition != null && !endPosition.Equals(Settings.Current.LastPositionModel))
                {
                    var lastTripPoint = (TripPositionItem)endPosition;
                    lastTripPoint.Id = MobileClient.InstallationId + "=" + Guid.NewGuid().ToUpperString();
                    // If the first phase failed before the lookup, userTrip or pointTable is null
                    // here. The exception that follows is caught and logged below.
                    lastTripPoint.TripId = userTrip.Id;

                    await pointTable.InsertAsync(lastTripPoint);
                }

                if (!deferPush)
                    await MobileClient.SyncContext.PushAsync();
            }
            catch (MobileServicePushFailedException pushFailedEx)
            {
                await HandleSyncError(
                    pushFailedEx,
                    "Error finishing trip!",
                    nameof(FinishTrip),
                    true,
                    true,
                    new Dictionary<string, string>
                    {
                        ["TripId"] = TripId,
                        ["PointCount"] = userTrip?.PointCount.ToString() ?? "-1",
                        ["DeferredPush"] = deferPush.ToString()
                    });
            }
            catch (Exception ex)
            {
                var props = new Dict
                {
                    ["ErrorMessage"] = "Error finishing trip!",
                    ["TripId"] = TripId,
                    ["DeferredPush"] = deferPush.ToString()
                };
                Crashes.TrackError(ex, props);
            }
            finally
            {
                // TripId is cleared only when the push was not deferred and the first-phase push
                // succeeded. The success of the second push does not matter.
                if (!deferPush && pushSuccess)
                {
                    TripId = null;
                }
            }

            // For a deferred push, the continuation clears TripId only when the background push
            // finished without an exception. Push failures are sent to HandleSyncError, and any
            // other exception is reported.
            if (deferPush)
                MobileClient.SyncContext.PushAsync().ContinueWith(
                    async task =>
                    {
                        if (task.Exception != null)
                        {
                            if (task.Exception.GetBaseException() is MobileServicePushFailedException pushFailedEx)
                            {
                                await HandleSyncError(
                                    pushFailedEx,
                                    "Error defer pushing trip!",
                                    nameof(FinishTrip),
                                    true,
                                    true,
                                    new Dictionary<string, string>
                                    {
                                        ["TripId"] = TripId,
                                        ["PointCount"] = userTrip?.PointCount.ToString() ?? "-1",
                                        ["DeferredPush"] = deferPush.ToString()
                                    });
                            }
                            else
                            {
                                var ex = task.Exception.GetBaseException();
                                var props = new Dict
                                {
                                    ["ErrorMessage"] = "Error defer pushing trip!",
                                    ["TripId"] = TripId,
                                    ["DeferredPush"] = deferPush.ToString()
                                };
                                Crashes.TrackError(ex, props);
                            }
                        }
                        else
                        {
                            pushSuccess = true;
                        }

                        if (pushSuccess)
                            TripId = null;
                    }).FireAndForget();
        }

        /// <summary>
        /// Reports each failed table operation of a push with its table, kind, status and the
        /// caller's extra properties, optionally with an attachment. Then it either cancels and
        /// discards the operation or marks it handled. The push status belongs to the whole push,
        /// so a network or authentication cancellation skips every error.
        /// </summary>
        private async Task HandleSyncError(
            MobileServicePushFailedException pushFailedEx,
            string errorMessage,
            string attachmentName = null,
            bool setHandled = true,
            bool cancelAndDiscard = false,
            IDictionary<string, string> extraProperties = null)
        {
            foreach (MobileServiceTableOperationError error in pushFailedEx.PushResult.Errors)
            {
                if (pushFailedEx.PushResult.Status == MobileServicePushStatus.CancelledByNetworkError
                    || pushFailedEx.PushResult.Status == MobileServicePushStatus.CancelledByAuthenticationError)
                {
                    continue;
                }

                // Primary-key violations are only written to debug output. After that they go
                // through the same reporting as any other error.
                if (error.RawResult?.Contains("Violation of PRIMARY KEY constraint 'PK_dbo.TripPositions'") == true
                    || error.RawResult?.Contains("Violation of PRIMARY KEY constraint 'PK_dbo.UserTrips'") == true)
                {
                    // these errors occur when there is a primary key violation
                    System.Diagnostics.Debug.Print("HandleError: RawResult=" + error.RawResult);
                }

                var props = new Dictionary<string, string>
                               {
                                   { "Message", errorMessage },
                                   { "MobileTable", error.TableName },
                                   { "OperationKind", error.OperationKind.ToString() },
                                   { "HttpStatus", error.Status?.ToString() ?? "-" },
                                   { "PushStatus", pushFailedEx.PushResult.Status.ToString() }
                               };
                // Extra properties cannot overwrite the built-in keys. For example, an extra
                // "Message" entry is dropped because "Message" already exists.
                if (extraProperties != null)
                {
                    foreach (var extraProperty in extraProperties)
                    {
                        if (!props.ContainsKey(extraProperty.Key))
                            props.Add(extraProperty.Key, extraProperty.Value);
                    }
                }

                ErrorAttachmentLog[] attachment = null;
                if (!string.IsNullOrWhiteSpace(attachmentName))
                {
                    attachment = new ErrorAttachmentLog[1];
                    // Merges the raw server result and the failed item into one JSON object. A raw
                    // result of {"a":1} becomes {"a":1, "item":{...}}. An empty raw result gives {
                    // "item":{...}}.
                    var text = error.RawResult?.Trim().TrimEnd('}');

                    if (string.IsNullOrWhiteSpace(text)) text = "{ ";
                    else text += ",\r\n ";
                    text += $"\"item\":{error.Item}}}";
                    // The attachment file is named after the caller and the item's id, for example
                    // FinishTrip_<id>.json.
                    attachment[0] = ErrorAttachmentLog.AttachmentWithText(
                        text,
                        attachmentName + "_" + error.Item["id"] + ".json");
                }

                Crashes.TrackError(pushFailedEx, props, attachment);

                // Discarding cancels the queued operation and discards the local item. The caller
                // chooses this instead of marking the error handled.
                if (cancelAndDiscard)
                {
                    try
                    {
                        await error.CancelAndDiscardItemAsync();
                    }
                    catch (SQLiteException ex)
                    {
                        // A locked SQLite database gets its own report message, so it can be told
                        // apart from other cancel failures. In both cases the loop moves on to the
                        // next error.
                        if (ex.Message.Contains("'database is locked'"))
                        {
                            Crashes.TrackError(
                                ex,
                                new Dictionary<string, string>
                                {
                                    ["Message"] = "SQLite database locked! Skipping cancel and discard call..."
                                });
                        }
                        else
                        {
                            var crashProps = new Dict
                                             {
                                                 ["ErrorMessage"] = "Error cancelling push item!"
                                             };
                            Crashes.TrackError(ex, crashProps);
                        }
                    }
                    catch (Exception ex)
                    {
                        var crashProps = new Dict
                                         {
                                             ["ErrorMessage"] = "Error cancelling push item!"
                                         };
                        Crashes.TrackError(ex, crashProps);
                    }
                }
                else
                {
                    // Marking an error handled is only used when the item is not discarded.
                    if (setHandled)
                        error.Handled = true;
                }
            }
        }

        /// <summary>
        /// Completes trips still marked by a negative distance. It recomputes each trip's distance
        /// and point count, repairs a missing end time, then updates and pushes each trip on its
        /// own. A failure on one trip is logged and the loop moves on.
        /// </summary>
        private async Task CalculatePendingTrips()
        {
            var pendingSyncs = MobileClient.SyncContext.PendingOperations;
            // When the sync queue is empty, nothing is checked, even if local trips still carry a
            // negative distance.
            if (pendingSyncs > 0)
            {
                try
                {
                    var userTrips = MobileClient.GetSyncTable<UserTripItem>();

                    var pointTable = MobileClient.GetSyncTable<TripPositionItem>();
                    var outstandingTrips = await userTrips
                                               .Where(t => t.TravelDistance < 0)
                                               .ToListAsync();

                    foreach (var unfinishedTrip in outstandingTrips)
                    {
                        try
                        {
                            // SetTripDetails gives a distance of zero or more, so an updated trip
                            // no longer matches the negative-distance query.
                            await SetTripDetails(unfinishedTrip, pointTable);
                            // An end that is not after the start marks a trip that was never
                            // finished. CreateTrip's placeholder has end equal to start.
                            if (unfinishedTrip.TripEnd <= unfinishedTrip.TripStart)
                            {
                                // is the TripEnd defined??
                                var lastPoints = await pointTable
                                                     .Where(p => p.TripId == unfinishedTrip.Id)
                                                     .OrderByDescending(p => p.DeviceTimestamp)
                                                     .Take(1)
                                                     .ToListAsync();
                                var lastPoint = lastPoints?.FirstOrDefault();
                                if (lastPoint != null)
                                {
                                    // The end becomes the device time of the trip's latest point.
                                    // For example, a trip started at 08:00 whose last point is at
                                    // 08:40 ends at 08:40.
                                    unfinishedTrip.TripEnd = lastPoint.DeviceTimestamp;
                                }
                                else
                                {
                                    // A trip with no points ends at its start, giving a
                                    // zero-length trip.
                                    unfinishedTrip.TripEnd = unfinishedTrip.TripStart;
                                }
                            }

                            await userTrips.UpdateAsync(unfinishedTrip);
                            // Pushing per trip keeps a failed push tied to a single trip in its
                            // report.
                            await MobileClient.SyncContext.PushAsync();
                        }
                        catch (MobileServicePushFailedException pushFailedEx)
                        {
                            await HandleSyncError(
                                pushFailedEx,
                                "Error calculating trips!",
                                "CalculatePendingTrip",
                                true,
                                true,
                                new Dictionary<string, string>
                                {
                                    ["TripId"] = unfinishedTrip.Id,
                                    ["PointCount"] = unfinishedTrip?.PointCount.ToString() ?? "-1"
                                });
                        }
                        catch (Exception ex)
                        {
                            var props = new Dict
                            {
                                ["ErrorMessage"] = "Error updating unfinished trip!",
                                ["TripId"] = unfinishedTrip.Id
                            };
                            Crashes.TrackError(ex, props);
                        }
                    }
                }
                catch (Exception ex)
                {
                    var props = new Dict
                    {
                        ["ErrorMessage"] = "Error updating unfinished trips!"
                    };
                    Crashes.TrackError(ex, props);
                }
            }
        }

        /// <inheritdoc />
        public virtual async Task<PositionModel> StopMonitor(bool deferPush = false)
        {
            // If GPS is not enabled, the method returns null and leaves listening and all trip
            // state as they were. A GeolocationException from the check is not caught here and
            // reaches the caller.
            var gpsActive = await IsGpsAvailable("StopMonitor");
            if (!gpsActive)
                return null;

            var stopped = false;
            // The stop time is taken before listening stops, so it is not delayed by the time that
            // takes.
            var tripStop = DateTimeOffset.Now;
            Dictionary<string, string> trackProps =
                new Dictionary<string, string>(AppCenterHelper.InitializeProperties())
                {
                    { "GPS-InTripMode", _inTripMode?.ToString() ?? "<NOT LISTENING>" }
                };
            try
            {
                // The Settings flag becomes null only when a trip was being recorded.
                if (_inTripMode == true)
                    Settings.Current.IsRecordingTrip = null;

                // When the geolocator is not listening, no trip is finished and the method returns
                // null after noting this in telemetry.
                if (CrossGeolocator.Current.IsListening)
                {
                    stopped = await CrossGeolocator.Current.StopListeningAsync().ConfigureAwait(true);
                    trackProps.Add("GPS-ListeningStopped", stopped.ToString(CultureInfo.InvariantCulture));

                    var endPosition = Settings.Current.LastPositionModel;
                    // A stored end position older than 15 minutes, or none at all, is replaced by
                    // RequestPosition with a 15-second timeout. That may give the cached fix or
                    // null.
                    if (endPosition == null || endPosition.GpsTimestamp < DateTimeOffset.UtcNow.AddMinutes(-15))
                    {
                        var newEndPosition = await RequestPosition(15);
                        endPosition = newEndPosition;
                    }

                    if (endPosition == null)
                    {
                        var lastPosition = await CrossGeolocator.Current.GetLastKnownLocationAsync().ConfigureAwait(true);
                        endPosition = lastPosition.ToPositionModel();
                    }

                    // When the field is blank but Settings still holds a trip id, that id is used
                    // so FinishTrip updates the right trip row.
                    if (string.IsNullOrWhiteSpace(TripId) && !string.IsNullOrWhiteSpace(Settings.Current.TripId))
                        TripId = Settings.Current.TripId;

                    // FinishTrip is not awaited. The end position is returned before the trip row
                    // is updated or pushed.
                    FinishTrip(tripStop, endPosition, deferPush);

                    return endPosition;
                }

                trackProps.Add("GPS-ListeningStopped", "Wasn't listening");
            }
            catch (Exception ex)
            {
                Crashes.TrackError(
                    ex,
                    AppCenterHelper.InitPropertiesWithErrorMessage("Error stopping location monitoring!"));
            }
            finally
            {
                // This also runs on the early return inside the try, so every path past the GPS
                // check ends with _inTripMode false and one StoppedGPS event.
                _inTripMode = false;
                Analytics.TrackEvent("StoppedGPS", trackProps);
            }

            return null;
        }

        /// <inheritdoc />
        public async Task<PositionModel> WaitForFirstPosition(CancellationToken cancellationToken = default(CancellationToken))
        {
            Position lastPosition = null;
            try
            {
                // Waits at most 10 seconds or until the caller cancels. Either one leaves
                // lastPosition null. Any other exception reaches the caller.
                lastPosition = await CrossGeolocator.Current.GetPositionAsync(
                    TimeSpan.FromSeconds(10),
                    cancellationToken,
                    true).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                if (!(ex is TaskCanceledException || ex is OperationCanceledException))
                    throw;
            }

            return lastPosition.ToPositionModel();
        }

        /// <inheritdoc />
        public async Task<double> GetDistanceTraveled()
        {
            // The distance is recomputed from the stored points instead of read from
            // DistanceTraveled. It is -1 when there is no trip id or fewer than two points.
            double distance = await GetTripDistance(TripId).ConfigureAwait(false);
            return distance;
        }

        /// <inheritdoc />
        public void ResetTrip()
        {
            // Clears the in-memory trip state and the matching Settings entries, so the next
            // LoadData does not bring back the old trip.
            _hasMorePoints = null;
            _previousPosition = null;
            _inTripMode = null;

            TripStart = DateTimeOffset.MinValue;
            DistanceTraveled = 0;
            CurrentRole = null;

            Settings.Current.IsRecordingTrip = null;
            Settings.Current.TripHasMorePoints = null;
            Settings.Current.TripId = null;
            Settings.Current.TripRole = null;
            Settings.Current.TripDistance = 0;
        }

        /// <inheritdoc />
        public async Task<bool> EnsurePermissions([CallerMemberName] string callingMethod = null)
        {
            bool hasPermission = false;

            try
            {
                // Checks that the always-on location permission is declared for the app. If it is
                // not, the exception is caught below and the method returns false.
                var locationAlways = new Permissions.LocationAlways();
                locationAlways.EnsureDeclared();

                var status = await Permissions.CheckStatusAsync<Permissions.LocationAlways>();
                // Granted returns at once. Denied on iOS returns false without a prompt. Every
                // other status falls through to an explanation and a request.
                switch (status)
                {
                    case Xamarin.Essentials.PermissionStatus.Granted:
                        return true;

                    case Xamarin.Essentials.PermissionStatus.Denied:
                        // Prompt the user to turn on in settings. On iOS once a permission has been denied it may
                        // not be requested again from the application.
                        if (DeviceInfo.Platform == DevicePlatform.iOS)
                            return false;
                        break;
                }

                // Granted has already returned, so every remaining status takes this branch: an
                // alert explaining why location access is needed, followed by the system request.
                if (status != Xamarin.Essentials.PermissionStatus.Granted)
                {
                    await UserDialogs.Instance.AlertAsync(
                        new AlertConfig
                        {
                            Title = "Toegang GPS Locatie",
                            Message = "De tripmeter heeft toegang nodig voor het gebruik van de " +
                                      "locatie dienst. De locatie dienst wordt gebruikt om het " +
                                      "aantal zakelijke kilometers bij te houden. Geef A.U.B. " +
                                      "toegang tot de GPS locatie dienst door te kiezen voor " +
                                      "\"Altijd toestaan\"!",
                            OkText = "Ok"
                        });

                    status = await Permissions.RequestAsync<Permissions.LocationAlways>();
                }

                // Only a final Granted counts. Any other result from the request, or an exception,
                // gives false.
                hasPermission = (status == Xamarin.Essentials.PermissionStatus.Granted);
            }
            catch (Exception ex)
            {
                var props = new Dict(AppCenterHelper.InitPropertiesWithErrorMessage("Error ensuring location permission!"))
                            {
                                ["CallingMethod"] = callingMethod
                            };
                Crashes.TrackError(ex, props);
            }

            return hasPermission;
        }

        /// <summary>
        /// Reads the trip's points in GPS time order and sums their distance in kilometres. It
        /// returns -1 when the id is blank or fewer than two points exist, so callers can tell "no
        /// distance yet" from a real zero.
        /// </summary>
        private async Task<double> GetTripDistance(string tripId)
        {
            if (string.IsNullOrWhiteSpace(tripId))
                return -1;

            List<TripPositionItem> tripRecords = await MobileClient.GetSyncTable<TripPositionItem>()
                                                                   .Where(tpi => tpi.TripId == tripId)
                                                                   .OrderBy(tpi => tpi.GpsTimestamp)
                                                                   .ToListAsync()
                                                                   .ConfigureAwait(false);

            if (tripRecords == null || tripRecords.Count < 2) return -1;
            double result = CalculateDistance(tripRecords);
            return result;
        }

        /// <summary>
        /// Adds up the distance in kilometres between accepted points. The first point is always
        /// the starting reference. A later point whose accuracy is worse than the geolocator's
        /// current desired accuracy is skipped and does not become the new reference. Zero or one
        /// point gives 0.
        /// </summary>
        private double CalculateDistance(IReadOnlyList<TripPositionItem> tripRecords)
        {
            double result = 0;
            if (tripRecords.Count < 1)
                return result;

            var previousLatitude = tripRecords[0].Latitude;
            var previousLongitude = tripRecords[0].Longitude;
            for (int i = 1; i < tripRecords.Count; i++)
            {
                var tripRecord = tripRecords[i];
                // With desired accuracy 25 and accuracies 10, 40 and 15, the second point is
                // skipped and the distance runs straight from the first point to the third.
                if (tripRecord.Accuracy <= CrossGeolocator.Current.DesiredAccuracy)
                {
                    result += GeolocatorUtils
                        .CalculateDistance(
                            tripRecord.Latitude,
                            tripRecord.Longitude,
                            previousLatitude,
                            previousLongitude,
                            GeolocatorUtils.DistanceUnits.Kilometers);
                    previousLatitude = tripRecord.Latitude;
                    previousLongitude = tripRecord.Longitude;
                }
            }

            return result;
        }

        /// <summary>
        /// Sets the trip's distance and point count from its stored points, ordered by GPS time. It
        /// changes only the object passed in, so the caller must still write it back with
        /// UpdateAsync. A trip with no points gets distance 0 and count 0.
        /// </summary>
        private async Task SetTripDetails(
            UserTripItem userTrip,
            IMobileServiceSyncTable<TripPositionItem> pointTable)
        {
            // get the trip records
            List<TripPositionItem> tripRecords =
                await pointTable.Where(tpi => tpi.TripId == userTrip.Id)
                                .OrderBy(tpi => tpi.GpsTimestamp)
                                .ToListAsync()
                                .ConfigureAwait(false);
            // calculate the total distance
            double travelDistance = CalculateDistance(tripRecords);

            // update the details in the UserTripItem instance
            userTrip.TravelDistance = travelDistance;
            userTrip.PointCount = tripRecords.Count;
        }

        /// <summary>
        /// Returns whether geolocation is switched on, after making sure the always-on location
        /// permission is granted. Outside iOS a missing permission is requested. It throws
        /// Unauthorized when there is still no permission, and PositionUnavailable when the
        /// geolocator is unsupported.
        /// </summary>
        private async Task<bool> IsGpsAvailable([CallerMemberName] string callingMethod = null)
        {
            bool hasPermission = false;
            try
            {
                // When the permission plugin is unsupported, the permission counts as missing,
                // which leads to the Unauthorized exception below.
                hasPermission = CrossPermissions.IsSupported && await CrossPermissions.Current.CheckPermissionStatusAsync<LocationAlwaysPermission>() == Plugin.Permissions.Abstractions.PermissionStatus.Granted;

                // On iOS the permission is not requested again here. A missing permission there
                // goes straight to the exception.
                if (!hasPermission && Device.RuntimePlatform != Device.iOS)
                {
                    var permissionResult = await CrossPermissions.Current.RequestPermissionAsync<LocationAlwaysPermission>();
                    hasPermission = permissionResult == Plugin.Permissions.Abstractions.PermissionStatus.Granted;
                }
            }
            catch (Exception ex)
            {
                var props = new Dict(AppCenterHelper.InitPropertiesWithErrorMessage("Error requesting location permission!"))
                {
                    ["IsGpsAvailableCaller"] = callingMethod
                };
                Crashes.TrackError(ex, props);
            }

            var gpsSupported = CrossGeolocator.IsSupported;
            var gpsAvailable = false;
            var gpsEnabled = false;

            // An exception while checking permission leaves hasPermission false, so it also ends
            // in the Unauthorized exception below.
            if (gpsSupported && hasPermission)
            {
                try
                {
                    gpsAvailable = CrossGeolocator.Current.IsGeolocationAvailable;
                }
                catch (Exception ex)
                {
                    var props = new Dict(AppCenterHelper.InitPropertiesWithErrorMessage("Error checking geolocation availability!"))
                    {
                        ["IsGpsAvailableCaller"] = callingMethod
                    };
                    Crashes.TrackError(ex, props);
                }

                // Both branches come down to gpsEnabled = IsGeolocationEnabled. For example, with
                // availability false and geolocation enabled the result is still true, and
                // gpsAvailable only decides whether the first test runs.
                if (gpsAvailable && !CrossGeolocator.Current.IsGeolocationEnabled)
                {
                    gpsEnabled = false;
                }
                else if (CrossGeolocator.Current.IsGeolocationEnabled)
                {
                    gpsEnabled = true;
                }
            }
            else
            {
                // A missing permission is reported before an unsupported geolocator when both
                // apply.
                if (!hasPermission)
                    throw new GeolocationException(GeolocationError.Unauthorized);

                throw new GeolocationException(GeolocationError.PositionUnavailable);
            }

            // The "Available" property carries the enabled result, not gpsAvailable.
            Analytics.TrackEvent(
                "TestGPS",
                new Dict(AppCenterHelper.InitializeProperties())
                {
                    ["IsGpsAvailableCaller"] = callingMethod,
                    ["Supported"] = gpsSupported.ToString(),
                    ["Available"] = gpsEnabled.ToString(),
                    ["DesiredAccuracy"] = CrossGeolocator.Current.DesiredAccuracy.ToString(CultureInfo.InvariantCulture),
                    ["SupportsHeading"] = CrossGeolocator.Current.SupportsHeading.ToString(),
                    ["GeolocationEnabled"] = CrossGeolocator.Current.IsGeolocationEnabled.ToString()
                });

            return gpsEnabled;
        }

        /// <summary>
        /// Runs as async void from the geolocator event. It records the error type, the time and
        /// the trip-mode state. For every error except Unauthorized it also adds last-position
        /// details.
        /// </summary>
        private async void GeolocatorPositionError(object sender, PositionErrorEventArgs e)
        {
            var positionErrorProperties = new Dictionary<string, string>
            {
                ["GPS-ErrorType"] = e.Error.ToString(),
                ["GPS-ErrorDeviceTime"] = DateTimeOffset.UtcNow.ToString(CultureInfo.InvariantCulture),
                ["GPS-InTripMode"] = _inTripMode?.ToString() ?? "<NOT LISTENING>"
            };

            if (e.Error != GeolocationError.Unauthorized)
                await positionErrorProperties.TrySetLastPosition("GeolocatorPositionError").ConfigureAwait(false);

            Analytics.TrackEvent("GpsPositionError", positionErrorProperties);
        }

        /// <summary>
        /// Every reported position becomes the stored last position, even outside trip mode. While
        /// recording, the first point of a trip is inserted without adding distance. Later points
        /// add distance when a previous position exists and the new accuracy is good enough. A jump
        /// over the limit is skipped without distance or insertion.
        /// </summary>
        private void GeolocatorPositionChanged(object sender, PositionEventArgs e)
        {
            // A position that cannot be converted is ignored and does not replace the stored one.
            var newPosition = e.Position.ToPositionModel();
            if (newPosition == null)
                return;

            // Settings is overwritten before any check, so a point skipped below still becomes the
            // reference for the next event. For example, after a skipped 7 km jump, the next
            // distance is measured from that jumped-to position.
            _previousPosition = Settings.Current.LastPositionModel;
            Settings.Current.LastPositionModel = newPosition;

            // if we are is trip mode calculate trip distance
            if (_inTripMode != true)
                return;

            // only if we have more points!!
            if (_hasMorePoints == true)
            {
                // check if previous position is available and calculate distance traveled
                double prevLatitude = _previousPosition?.Latitude ?? 0;
                double prevLongitude = _previousPosition?.Longitude ?? 0;
                // A latitude or longitude of exactly 0 is treated as "no previous position",
                // because a missing position falls back to 0 above.
                if (prevLatitude != 0 &&
                    prevLongitude != 0 &&
                    newPosition.Accuracy <= CrossGeolocator.Current.DesiredAccuracy)
                {
                    double km = GeolocatorUtils
                                .CalculateDistance(
                                    newPosition.Latitude,
                                    newPosition.Longitude,
                                    prevLatitude,
                                    prevLongitude,
                                    GeolocatorUtils.DistanceUnits.Kilometers);

                    // sanity check, skip if more than 4 miles
                    if (km > 6.437376)
                    {
                        // Jump example: 7 km from the previous position is over the limit, so only
                        // this event is tracked and the method returns without adding the point.
                        Analytics.TrackEvent(
                            "Skipped-GPS-Point",
                            new Dict
                            {
                                ["TripId"] = TripId,
                                ["KmDifference"] = km.ToString(CultureInfo.InvariantCulture),
                                ["CurrentLatitude"] = newPosition.Latitude.ToString(CultureInfo.InvariantCulture),
                                ["CurrentLongitude"] = newPosition.Longitude.ToString(CultureInfo.InvariantCulture),
                                ["PreviousLatitude"] = prevLatitude.ToString(CultureInfo.InvariantCulture),
                                ["PreviousLongitude"] = prevLongitude.ToString(CultureInfo.InvariantCulture)
                            });
                        return;
                    }

                    // Running kilometre total kept in memory and saved by SaveData. Its rules
                    // differ from CalculateDistance, whose reference point moves only on accepted
                    // points, so the two totals can differ.
                    DistanceTraveled += km;
                }
            }

            // The point is stored even when its accuracy was too poor or no previous position
            // existed. Only the jump check above prevents insertion.
            AddTripPoint(newPosition);
            // Only the first inserted point of a trip changes the flag. From then on, later points
            // are measured for distance.
            if (_hasMorePoints == null)
                _hasMorePoints = true;
        }

        #endregion // --- private methods ---
    }
}
