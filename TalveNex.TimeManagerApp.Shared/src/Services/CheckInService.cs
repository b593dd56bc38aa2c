/*
 * Records work-time check-ins and check-outs against a backend API. Each request carries the
 * device time, app version, initiator and latest GPS position. Current state lives in
 * Settings.Current: the open check-in id and its record, plus one pending check-in and one pending
 * check-out request stored while offline. CheckIn and CheckOut queue their request when there is
 * no internet, and OnConnectivityChanged replays the queue once it returns. Before a new check-in
 * is created, EnsureCheckedOut tries to close any check-in still open, and CheckOutInternal treats
 * the server's "Already checked out" reply as success.
 */
using Acr.UserDialogs;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure.MobileServices.Sync;
using TalveNex.Toolkit.Base.Extensions;
using TalveNex.TimeManagerApp.Library;
using TalveNex.TimeManagerApp.Library.Interfaces;
using TalveNex.TimeManagerApp.Library.Models;
using TalveNex.TimeManagerApp.Library.RequestObjects;
using TalveNex.TimeManagerApp.Library.ResponseObjects;
using TalveNex.TimeManagerApp.Shared.Extensions;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.Interfaces;
using TalveNex.TimeManagerApp.Shared.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Dict = TalveNex.Toolkit.Base.Helpers.Dict;

namespace TalveNex.TimeManagerApp.Shared.Services
{
    internal sealed class CheckInService : ServiceBase, ICheckInService
    {
        public CheckInService() : base() { }

        /// <summary>
        /// Resolved from the Xamarin.Forms DependencyService on every access rather than cached.
        /// </summary>
        private ILocationService LocationSvc => DependencyService.Get<ILocationService>();

        /// <summary>
        /// True only when both the stored id and the cached record are present, so an id without
        /// its record counts as not checked in.
        /// </summary>
        public bool IsCheckedIn => (CurrentCheckInId != Guid.Empty) && (CurrentCheckIn != null);

        /// <summary>
        /// Backed by Settings.Current rather than a field; Guid.Empty means no open check-in is
        /// known.
        /// </summary>
        public Guid CurrentCheckInId
        {
            get => Settings.Current.CurrentCheckInId;
            private set => Settings.Current.CurrentCheckInId = value;
        }

        /// <summary>
        /// The full record last fetched from the backend; EnsureCheckedOut may replace it with the
        /// closed record before CheckOut clears it.
        /// </summary>
        public CheckInItemResponse CurrentCheckIn
        {
            get => Settings.Current.CurrentCheckIn;
            private set => Settings.Current.CurrentCheckIn = value;
        }



        /// <summary>
        /// Returns null only when offline and the request was queued; otherwise it returns the id
        /// from CheckInInternal, which is Guid.Empty when the create failed without throwing.
        /// </summary>
        public async Task<Guid?> CheckIn(string initiator = null)
        {
            #region Prepare CheckIn Request data

            CheckInRequest requestData = new CheckInRequest()
            {
                DeviceId = Settings.Current.DeviceId
                ,
                DeviceDateTime = DateTimeOffset.Now
                ,
                Initiator = initiator
                ,
                AppVersion = App.AppVersion.ToString()
            };

            // The position is read before the connectivity check, so a queued request carries
            // where and when the user acted, not where the replay happens.
            var pos = await LocationSvc.GetLatestPosition(true);
            // The work site comes from Settings.Current.LastWorkSite when one is stored, else from
            // AppConstants.
            requestData.WorkSiteId = DetermineWorkSite(pos).ToUpperString();
            requestData.SetPosition(pos, "CheckIn");

            #endregion Prepare CheckIn Request data

            #region Prevent user from checking-in when no network connection is available, because check-in action cannot be completed without network connection.

            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                // Overwrites any earlier queued check-in; only one pending request is kept.
                Settings.Current.PendingCheckIn = requestData;

                return null;
            }

            if (Settings.Current.PendingCheckIn != null)
            {
                // A queued request from today replaces the fresh one, so the backend gets the
                // earlier time; one from an earlier day is neither sent nor cleared here.
                if (Settings.Current.PendingCheckIn.DeviceDateTime.Date == DateTime.Today)
                {
                    requestData = Settings.Current.PendingCheckIn;
                    Settings.Current.PendingCheckIn = null;
                }
            }

            #endregion Prevent user from checking-in when no network connection is available, because check-in action cannot be completed without network connection.

            // Any exception rethrown by CheckInInternal reaches the caller, and a queued request
            // taken above has already been removed from Settings by then.
            var checkInId = await CheckInInternal(initiator, requestData);

            return checkInId;
        }
        /// <summary>
        /// Nothing awaits this async void handler, so exceptions from the replays are caught and
        /// sent to Crashes. The pending check-in is replayed first, so a check-out queued after it
        /// can be pointed at the new record.
        /// </summary>
        public async void OnConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            if (e.NetworkAccess == NetworkAccess.Internet)
            {
                if (Settings.Current.PendingCheckIn != null)
                {
                    Guid? checkInId = null;
                    // Kept so the queued check-out can be compared against the check-in it
                    // follows.
                    var pendingCheckInTime = Settings.Current.PendingCheckIn.DeviceDateTime;
                    try
                    {
                        // CheckInInternal first runs EnsureCheckedOut, so a check-in still open on
                        // the server is closed before this one is created.
                        checkInId = await CheckInInternal(Settings.Current.PendingCheckIn.Initiator, Settings.Current.PendingCheckIn);
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex, new Dictionary<string, string>()
                    {
                        { "ErrorMessage", "Error during deffered check-in!" }
                        ,
                        { "CheckInInitiator", Settings.Current.PendingCheckIn?.Initiator ?? "UNKNOWN" }
                    });
                    }
                    if (checkInId != null)
                    {
                        // Guid.Empty means the create returned no id; the request then stays
                        // queued for the next connectivity change.
                        if (checkInId != Guid.Empty)
                        {
                            Settings.Current.PendingCheckIn = null;
                            var pendingCheckOut = Settings.Current.PendingCheckOut;
                            // Example: a check-in is queued at 08:00 and a check-out at 16:00
                            // while offline. The check-out was built from CurrentCheckInId before
                            // the 08:00 check-in existed on the server, so its CheckInId is
                            // replaced with the id just returned.
                            if (pendingCheckOut != null && pendingCheckOut.DeviceDateTime >= pendingCheckInTime)
                            {
                                pendingCheckOut.CheckInId = checkInId.Value.ToUpperString();
                                Settings.Current.PendingCheckOut = pendingCheckOut;
                            }
                        }
                    }
                    checkInId = null;
                }

                // This runs even if the check-in replay above failed, and the queued check-out
                // then still targets the id it was built with.
                if (Settings.Current.PendingCheckOut != null)
                {

                    Guid checkInId = Guid.Empty;
                    try
                    {
                        // Guid.Empty tells CheckOutInternal to take the id from the queued
                        // request; a null or malformed CheckInId throws there and is logged below.
                        checkInId = await CheckOutInternal(Guid.Empty, Settings.Current.PendingCheckOut.Initiator, Settings.Current.PendingCheckOut);
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex, new Dictionary<string, string>()
                    {
                        { "ErrorMessage", "Error during deffered check-out!" }
                        ,
                        { "CheckInId", Settings.Current.PendingCheckOut?.CheckInId ?? "UNKNOWN"}
                        ,
                        { "CheckInInitiator", Settings.Current.PendingCheckOut?.Initiator ?? "UNKNOWN" }
                    });
                    }
                    if (checkInId != null)
                    {
                        // On success the local check-in state is cleared, as CheckOut does online.
                        if (checkInId != Guid.Empty)
                        {
                            Settings.Current.PendingCheckOut = null;
                            this.CurrentCheckInId = Guid.Empty;
                            this.CurrentCheckIn = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the new id, or Guid.Empty when the response is not a Guid and nothing was
        /// thrown; it never returns null.
        /// </summary>
        private async Task<Guid?> CheckInInternal(string initiator, CheckInRequest requestData)
        {
            #region Call the API to periorm the check-in. Response contains ID of the new check-in record OR exception message.

            string response = string.Empty;
            ExceptionDispatchInfo checkInException = null;

            // Closes any check-in still open before creating a new one. Its result is ignored, so
            // a failed close does not stop the create.
            await EnsureCheckedOut("CheckIn");

            try
            {

                response = await MobileClient.InvokeApiAsync<CheckInRequest, string>("CheckIn/Create", requestData);
            }
            catch (Exception ex)
            {
                // The exception is held so the response can be inspected first and then rethrown
                // with its original stack trace.
                checkInException = ExceptionDispatchInfo.Capture(ex);
            }

            if (Guid.TryParse(response, out Guid checkInId))
            {
                #region When check-in actually takes place (Success), we store the current check-in record ID on the
                // local device, so it's available to access later, e.g. if one wishes to do a check-out.

                this.CurrentCheckInId = checkInId;
                // Obtain full saved response from backend/api and store it on the device
                var current = await MobileClient.InvokeApiAsync<CheckInItemResponse>("CheckIn/History/" + checkInId.ToUpperString(), method: System.Net.Http.HttpMethod.Get, null, CancellationToken.None);
                // The id is stored before the record fetch. If that fetch throws, CurrentCheckInId
                // points at the new record while CurrentCheckIn still holds the previous one.
                this.CurrentCheckIn = current;

                Analytics.TrackEvent("UserCheckIn", new Dict { { "Initiator", initiator } });

                #endregion When check-in actually takes place (Success), we store the current check-in record ID on the
                // local device, so it's available to access later, e.g. if one wishes to do a check-out.
            }
            else
            {
                // Example: a create that throws MobileServiceInvalidOperationException has its
                // error body read by ExtractError, whose result is not used, and is then rethrown.
                // A response containing "error" with no exception is not thrown and yields
                // Guid.Empty.
                if (response?.Contains("error") == true || checkInException != null)
                {
                    var ex = checkInException?.SourceException as MobileServiceInvalidOperationException;
                    if (ex != null)
                    {
                        await MobileServiceHelper.ExtractError(ex);
                    }
                    checkInException?.Throw();
                }
            }
            #endregion Call the API to periorm the check-in. Response contains ID of the new check-in record OR exception message.

            return checkInId;
        }

        /// <summary>
        /// Sends the current position for the open check-in and returns the echoed id, or
        /// Guid.Empty when the response is not a Guid. Exceptions from the call are not caught.
        /// With no open check-in, the request carries Guid.Empty as its id.
        /// </summary>
        public async Task<Guid> CheckInUpdate(string initiator)
        {
            #region Prepare CheckIn Update Request
            string response = string.Empty;
            var requestData = new CheckInUpdateRequest()
            {
                CheckInId = CurrentCheckInId.ToUpperString()
                ,
                DeviceDateTime = DateTimeOffset.Now
                ,
                Initiator = initiator
                ,
                AppVersion = App.AppVersion.ToString()
            };

            var pos = await LocationSvc.GetLatestPosition(true);
            requestData.SetPosition(pos, "CheckInUpdate");
            #endregion Prepare CheckIn Update Request

            response = await MobileClient.InvokeApiAsync<CheckInUpdateRequest, string>("CheckIn/Update", requestData); ;

            if (!Guid.TryParse(response, out Guid id))
            {
                // With no debugger attached, an error reply shows only as the Guid.Empty result.
                if (response?.Contains("error") == true && Debugger.IsAttached) Debugger.Break();
                return Guid.Empty;
            }
            return id;
        }

        /// <summary>
        /// Returns null when offline and the request was stored. Otherwise the local check-in
        /// state is cleared afterwards only when the check-out succeeded.
        /// </summary>
        public async Task<Guid?> CheckOut(string initiator = null)
        {
            #region Prepare CheckOut Request Data
            // Built from CurrentCheckInId. This request is only ever sent by being queued while
            // offline, because the online paths below build their own.
            var requestData = new CheckOutRequest()
            {
                CheckInId = CurrentCheckInId.ToUpperString()
                ,
                DeviceDateTime = DateTimeOffset.Now
                ,
                Initiator = initiator + " ==> CheckOutInternal"
                ,
                AppVersion = App.AppVersion.ToString()
            };
            var pos = await LocationSvc.GetLatestPosition(true);
            requestData.SetPosition(pos, "CheckOut");

            #endregion Prepare CheckOut Request Data
            #region Prevent check-out attempt when there is no network connection
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                // Replaces any earlier queued check-out.
                Settings.Current.PendingCheckOut = requestData;

                return null;
            }
            #endregion Prevent check-out attempt when there is no network connection

            Guid? checkOutResult;
            if (Settings.Current.PendingCheckOut != null)
            {
                // Only a queued check-out from today with a parseable CheckInId is replayed.
                // Anything else falls back to EnsureCheckedOut, which looks up the current
                // check-in on the server.
                if (Settings.Current.PendingCheckOut.DeviceDateTime.Date == DateTime.Today)
                {
                    if (Guid.TryParse(Settings.Current.PendingCheckOut.CheckInId, out Guid pendingCheckInId))
                    {
                        requestData = Settings.Current.PendingCheckOut;
                        checkOutResult = pendingCheckInId;
                        // CheckOutInternal sends the queued request as stored, including its
                        // original time and position.
                        checkOutResult = await CheckOutInternal(
                          pendingCheckInId // checkInId
                          , requestData.Initiator // initiator
                          , requestData); // pendingCheckOut
                    }
                    else
                    {
                        checkOutResult = await EnsureCheckedOut(initiator + " ==> CheckOut");
                    }
                }
                else
                {
                    // An older queued check-out is not sent, but it is still cleared below if
                    // EnsureCheckedOut succeeds.
                    checkOutResult = await EnsureCheckedOut(initiator + " ==> CheckOut");
                }
            }
            else
            {
                checkOutResult = await EnsureCheckedOut(initiator + " ==> CheckOut");
            }

            // The pending check-out is cleared only on success, so a failed check-out can be
            // retried later.
            if (checkOutResult != null && checkOutResult != Guid.Empty)
            {
                // The CurrentCheckIn copied into LastCheckIn below may already be the closed
                // record, because EnsureCheckedOut replaces it after a successful refetch.
                Settings.Current.PendingCheckOut = null;
                #region Clear locally stored information about the current check-in record which is no longer valid,
                // since we've just performed a check-out.

                Settings.Current.LastCheckIn = this.CurrentCheckIn;
                Analytics.TrackEvent("UserCheckOut", new Dict { { "Initiator", initiator } });
                // Clearing both values makes IsCheckedIn false.
                this.CurrentCheckInId = Guid.Empty;
                this.CurrentCheckIn = null;
                #endregion Clear locally stored information about the current check-in record which is no longer valid,
                // since we've just performed a check-out.
            }

            return checkOutResult;
        }

        /// <summary>
        /// Returns at most 50 items, newest first, with deleted records excluded; exceptions from
        /// the call reach the caller.
        /// </summary>
        public async Task<IEnumerable<CheckInItemResponse>> GetCheckInHistory()
        {
            return await MobileClient.InvokeApiAsync<IEnumerable<CheckInItemResponse>>("CheckIn/History", method: System.Net.Http.HttpMethod.Get, new Dict
            {
                { "__includeDeleted", "false" }
                ,
                { "$orderby", "CheckedInAt desc" }
                ,
                { "$skip", "0" }
                ,
                { "$top", "50" }
            }, CancellationToken.None);
        }

        private async Task<WorkSiteItem> GetWorkSite(string workSiteId)
        {
            // Reads from the client's local sync table rather than the API, so the result depends
            // on what has been synced.
            var result = await MobileClient.GetSyncTable<WorkSiteItem>().LookupAsync(workSiteId);
            return result;
        }

        private async Task<LocationUpdateItem> GetLocationItem()
        {
            var pos = await LocationSvc.GetLatestPosition(true);

            // With no position there is no item at all, rather than one with empty coordinates.
            if (pos == null)
                return null;

            var result = new LocationUpdateItem()
            {
                LocationTimeStamp = pos.GpsTimestamp
                ,
                Accuracy = pos.Accuracy
                ,
                Altitude = pos.Altitude
                ,
                AltitudeAccuracy = pos.AltitudeAccuracy
                ,
                Heading = pos.Heading
                ,
                Latitude = pos.Latitude
                ,
                Longitude = pos.Longitude
                ,
                Speed = pos.Speed
            };

            return result;
        }
        /// <summary>
        /// Returns the id of the check-in that is now closed, or Guid.Empty when none was found or
        /// the close failed; it never returns null. A CheckedOutAt year below 2000 counts as not
        /// checked out, so a default DateTimeOffset.MinValue (year 1) marks an open record.
        /// </summary>
        private async Task<Guid?> EnsureCheckedOut(string initiator)
        {
            Guid checkedOutId = Guid.Empty;
            CheckInItemResponse checkIn = null;
            var getCheckIn = false;
            // There is an id but no cached record, so the record is fetched by id.
            if (CurrentCheckInId != Guid.Empty && CurrentCheckIn == null)
            {
                getCheckIn = true;
                checkIn = await GetCheckIn(CurrentCheckInId.ToUpperString());
            }
            else
            if (CurrentCheckIn != null && (CurrentCheckIn?.CheckedOutAt ?? DateTimeOffset.MinValue).Year < 2000)
            {
                // A cached record that looks open is refetched, because the server copy may
                // already be closed.
                getCheckIn = true;
                checkIn = await GetCheckIn(CurrentCheckIn.CheckInId);
            }
            else
            if (CurrentCheckIn != null && (CurrentCheckIn?.CheckedOutAt ?? DateTimeOffset.MinValue).Year > 2000)
            {
                // A cached record that is already closed is used as is, with no request.
                checkIn = CurrentCheckIn;
            }
            // The fallback only runs when a lookup was attempted and failed. It reads the list and
            // takes the first item, as GetLastCheckIn does.
            if (checkIn == null && getCheckIn)
            {
                // Failures leave checkIn null, so the method returns Guid.Empty. ExtractError is
                // awaited, but its message does not change the outcome.
                try
                {
                    // Get last check-in, which should be open (has not CheckOutTime property value)
                    checkIn = (await MobileClient.InvokeApiAsync<List<CheckInItemResponse>>("CheckIn/History", method: System.Net.Http.HttpMethod.Get, new Dict
                    {
                        { "__includeDeleted", "false" }
                        ,
                        { "$orderby", "CheckedInAt desc" }
                        ,
                        { "$skip", "0" }
                        ,
                        { "$top", "1" }
                    }, CancellationToken.None))?.FirstOrDefault();
                }
                catch (Exception ex)
                {
                    if (ex is MobileServiceInvalidOperationException mEx)
                    {
                        var resp = await MobileServiceHelper.ExtractError(mEx);
                        if (resp != null)
                        {
                            if (!string.IsNullOrWhiteSpace(resp.Message))
                            {
                                if (resp.Message.Equals("Already checked out", StringComparison.OrdinalIgnoreCase))
                                {
                                }
                                else
                                if (resp.Message.Equals("CheckIn not found!", StringComparison.OrdinalIgnoreCase))
                                {
                                }
                            }
                        }
                    }
                }
            }
            if (checkIn != null)
            {
                // Guid.Parse throws on a malformed CheckInId, and that exception is not caught
                // here.
                var checkInId = Guid.Parse(checkIn.CheckInId);
                // Example: a CheckedOutAt that is null or has year 1 counts as open and is closed
                // now. A CheckedOutAt in a later year such as 2024 counts as closed, and its id is
                // returned as success.
                if (checkIn.CheckedOutAt == null || checkIn.CheckedOutAt?.Year < 2000)
                {
                    // No queued request is passed, so CheckOutInternal sends a fresh one with the
                    // current time and position.
                    checkedOutId = await CheckOutInternal(checkInId, initiator);
                    if (checkedOutId != Guid.Empty)
                    {
                        // Refetched so that CurrentCheckIn holds the closed record; if the refetch
                        // fails, the previous cached record is kept.
                        checkIn = await GetCheckIn(checkedOutId.ToUpperString());
                        if (checkIn != null)
                        {
                            CurrentCheckIn = checkIn;
                        }
                    }
                }
                else
                {
                    // The latest record from the fallback may also be closed; its id is still
                    // returned as a successful check-out.
                    checkedOutId = checkInId;
                }
            }
            return checkedOutId;
        }

        /// <summary>
        /// Returns null on any failure, because errors from the call are caught and only passed to
        /// ExtractError. A null id throws inside the try and also yields null.
        /// </summary>
        public async Task<CheckInItemResponse> GetCheckIn(string checkInId)
        {
            CheckInItemResponse checkIn = null;
            try
            {
                checkIn = await MobileClient.InvokeApiAsync<CheckInItemResponse>("CheckIn/History/" + checkInId.ToUpperInvariant(), method: System.Net.Http.HttpMethod.Get, null, CancellationToken.None);
            }
            catch (Exception ex)
            {
                if (ex is MobileServiceInvalidOperationException mEx)
                {
                    var resp = await MobileServiceHelper.ExtractError(mEx);
                    if (resp != null)
                    {
                        if (!string.IsNullOrWhiteSpace(resp.Message))
                        {
                            if (resp.Message.Equals("CheckIn not found!", StringComparison.OrdinalIgnoreCase))
                            {
                            }
                            else
                            {
                            }
                        }
                    }
                }
            }
            return checkIn;
        }

        /// <summary>
        /// Asks for one item, the newest by CheckedInAt, and returns it whatever its check-out
        /// state. Returns null when the list is empty or the call fails.
        /// </summary>
        public async Task<CheckInItemResponse> GetLastCheckIn()
        {
            List<CheckInItemResponse> checkIns = null;
            try
            {
                checkIns = await MobileClient.InvokeApiAsync<List<CheckInItemResponse>>(
                "CheckIn/History",
                method: System.Net.Http.HttpMethod.Get,
                new Dict
                {
                    { "__includeDeleted", "false" }
                    ,
                    { "$orderby", "CheckedInAt desc" }
                    ,
                    { "$skip", "0" }
                    ,
                    { "$top", "1" }
                }
                , CancellationToken.None);
            }
            catch (Exception ex)
            {
                if (ex is MobileServiceInvalidOperationException mEx)
                {
                    var resp = await MobileServiceHelper.ExtractError(mEx);
                    if (resp != null)
                    {
                        if (!string.IsNullOrWhiteSpace(resp.Message))
                        {
                            if (resp.Message.Equals("CheckIn not found!", StringComparison.OrdinalIgnoreCase))
                            {
                            }
                            else
                            {
                            }
                        }
                    }
                }
            }
            // Get last check-in, which should be open (has not CheckOutTime property value)
            return checkIns?.FirstOrDefault();
        }

        /// <summary>
        /// Returns the id the server echoes, the given id when the server replies "Already checked
        /// out", or Guid.Empty for every other failure. Unlike CheckInInternal, it never rethrows
        /// the call's exception.
        /// </summary>
        private async Task<Guid> CheckOutInternal(Guid checkInId, string initiator, CheckOutRequest pendingCheckOut = null)
        {
            string response = string.Empty;
            var requestData = new CheckOutRequest()
            {
                CheckInId = checkInId.ToUpperString()
                ,
                DeviceDateTime = DateTimeOffset.Now
                ,
                Initiator = initiator + " ==> CheckOutInternal"
                ,
                AppVersion = App.AppVersion.ToString()
            };
            // The position is fetched even when a queued request replaces this one below.
            var pos = await LocationSvc.GetLatestPosition(true);
            requestData.SetPosition(pos, "CheckOutInternal");

            if (pendingCheckOut != null)
            {
                // The queued request is sent whole, so its own CheckInId, time and position take
                // the place of the values built above.
                requestData = pendingCheckOut;
                // From here on the id matters only for the "Already checked out" return; new Guid
                // throws on a null or malformed CheckInId.
                if (checkInId == Guid.Empty)
                {
                    // Set it from request json
                    checkInId = new Guid(pendingCheckOut.CheckInId);
                }
            }

            #region Call the API to perform the check-out. Response contains ID of the existing check-in record OR exception message.
            ExceptionDispatchInfo checkOutException = null;
            try
            {
                response = await MobileClient.InvokeApiAsync<CheckOutRequest, string>("CheckIn/CheckOut", requestData);
            }
            catch (Exception ex)
            {
                checkOutException = ExceptionDispatchInfo.Capture(ex);
            }

            // Example: an empty response with no exception fails TryParse and skips the error
            // branch, so the default Guid.Empty is returned at the end.
            if (!Guid.TryParse(response, out Guid checkInIdInternal))
            {
                if (response?.Contains("error") == true || checkOutException != null)
                {
                    var ex = checkOutException?.SourceException as MobileServiceInvalidOperationException;
                    if (ex != null)
                    {
                        var msg = await MobileServiceHelper.ExtractError(ex);
                        if (msg != null && !string.IsNullOrWhiteSpace(msg.Message))
                        {
                            if (msg.Message.Equals("Already checked out", StringComparison.OrdinalIgnoreCase))
                            {
                                // Treated as success so that callers clear their local check-in
                                // state.
                                return checkInId;
                            }
                            else
                            if (msg.Message.Equals("CheckIn not found!", StringComparison.OrdinalIgnoreCase))
                            {
                                return Guid.Empty;
                            }
                        }
                    }
                    return Guid.Empty;
                }
            }
            #endregion Call the API to perform the check-out. Response contains ID of the existing check-in record OR exception message.

            return checkInIdInternal;
        }

        /// <summary>
        /// Returns the stored last work site's id, or AppConstants.SelvazoHeadquartersWorkSiteId
        /// when none is stored; new Guid throws if the stored id is not a valid Guid string.
        /// </summary>
        private static Guid DetermineWorkSite(PositionModel position)
        {
            var hasPosition = (position != null);

            // Brug seneste værfts ID, hvis vi har et tilgængeligt:
            var lastWorkSite = Settings.Current.LastWorkSite;
            if (lastWorkSite != null)
            {
                return new Guid(lastWorkSite.Id);
            }

            return AppConstants.SelvazoHeadquartersWorkSiteId;
        }
    }
}
