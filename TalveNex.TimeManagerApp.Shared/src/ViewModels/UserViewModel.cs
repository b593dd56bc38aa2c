/*
 * Drives the user page: on appearing it picks the trip role, restores check-in state from
 * `Settings.Current`, starts the update timer when checked in, then either loads data or waits for
 * internet. `LoadData` runs two independent chains on the UI context. One fetches employee and
 * schedule info into `CurrentUser` and then derives the shown schedule times. The other confirms
 * the current check-in with the server and re-syncs `IsCheckedIn`, the commands and the timer.
 * `Settings.Current` is the shared store for the user, the check-in id and the time of the last
 * check-in query.
 */
using TalveNex.TimeManagerApp.Library.ResponseObjects;
using TalveNex.TimeManagerApp.Shared.Extensions;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.Models;
using TalveNex.Toolkit.Base.Extensions;
using TalveNex.Toolkit.Base.Helpers;
using TalveNex.Toolkit.XamarinForms.Extensions;
using Microsoft.AppCenter.Crashes;
using Microsoft.WindowsAzure.MobileServices;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
    public class UserViewModel : UserBaseViewModel
    {
        #region Private Fields

        private bool _userScheduleVisible;
        /// <summary>
        /// Re-entry guard for `ExecNavigationButton`. It is true only while a message is being
        /// sent, and `CanNavigationButton` reads it to disable the button meanwhile.
        /// </summary>
        private bool _navigationButtonClicked;
        private DateTime? _scheduleStart;
        private DateTime? _nextScheduleStart;
        /// <summary>
        /// Set while `EnsureCurrentCheckIn` awaits the server, so a second call made in that window
        /// returns null instead of issuing an overlapping query.
        /// </summary>
        private bool _ensuringCheckIn;
        private string _nextScheduleStartText;
     
        #endregion

        /// <summary>
        /// Choices for the trip role; the first entry becomes the default when `LocationService`
        /// holds no current role.
        /// </summary>
        public ObservableCollection<string> TripRoles { get; } = new ObservableCollection<string> { "Bestuurder", "Meerijden", "Stage", "Vervangend werk", "Prive" };

        public UserViewModel()
        {
            Title = "Selvazo werkt";

            // The command parameter is passed to both delegates, so the button is only enabled
            // when it is bound to a non-blank string key.
            NavigationButtonCmd = new Command(ExecNavigationButton, CanNavigationButton);
        }

        #region Properties
        protected override string InitiatorName => "UserPage";
        public Command NavigationButtonCmd { get; }

        public bool ScheduleVisible
        {
            get => _userScheduleVisible;
            set => SetProperty(ref _userScheduleVisible, value);
        }

        public DateTime? ScheduleStart
        {
            get => _scheduleStart;
            set => SetProperty(ref _scheduleStart, value);
        }

        public DateTime? NextScheduleStart
        {
            get => _nextScheduleStart;
            set => SetProperty(ref _nextScheduleStart, value);
        }

        public string NextScheduleStartText
        {
            get => _nextScheduleStartText;
            set => SetProperty(ref _nextScheduleStartText, value);
        }

        #endregion

        protected override void OnPageAppearing()
        {
            // Cleared on every appearance so a busy flag still set from an earlier visit cannot
            // keep `CanNavigationButton` returning false.
            IsBusy = false;
            if (!string.IsNullOrWhiteSpace(LocationService.CurrentRole))
            {
                TripRole = LocationService.CurrentRole;
            }
            else
            {
                TripRole = TripRoles.FirstOrDefault();
            }

            base.OnPageAppearing();

            // Restored from persisted settings before any network call so the page shows the
            // stored state at once; an empty Guid means not checked in.
            IsCheckedIn = Settings.Current.CurrentCheckInId != Guid.Empty;
            CurrentCheckIn = Settings.Current.CurrentCheckIn;

            CheckInCmd.ChangeCanExecute();
            CheckOutCmd.ChangeCanExecute();

            if (IsCheckedIn) { StartUpdateTimer(); }

            // Without internet the handler is subscribed and data loading is deferred until
            // connectivity returns; with internet, data loads right away.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
                DisplayAlert("Geen internet!", "Geen internet beschikbaar, de app werkt mogelijk minder goed...", "Ok");
            }
            else
            {
                LoadData();
            }
        }

        private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            // Changes to any state other than full internet access are ignored, and the handler
            // stays subscribed.
            if (e.NetworkAccess != NetworkAccess.Internet)
            {
                return;
            }

            LoadData();
            // Unsubscribed after the first successful load so later connectivity changes don't
            // trigger reloads.
            Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
        }

        protected override void OnPageDisappearing()
        {
            // The timer runs only while the page is visible; `OnPageAppearing` restarts it if the
            // user is still checked in.
            StopUpdateTimer();

            base.OnPageDisappearing();
        }

        private void LoadData()
        {
            // `ContinueWith` with no options runs `GetUserNextSchedule` even when `GetUserInfo`
            // faulted. That is harmless because `GetUserNextSchedule` returns early when
            // `CurrentUser` is null.
            GetUserInfo()
                .ContinueWith(t => GetUserNextSchedule(), TaskScheduler.FromCurrentSynchronizationContext());

            // Pending state is raised now for the stored data and again once the check-in refresh
            // finishes.
            OnPropertyChanged(nameof(HasPending));
            OnPropertyChanged(nameof(PendingText));

            EnsureCurrentCheckIn().ContinueWith(task =>
            {
                // On failure the error is reported and `IsCheckedIn`, the pending properties and
                // the timer keep their earlier values.
                if (task.Exception != null)
                {
                    Crashes.TrackError(task.Exception,
                        AppCenterHelper.InitPropertiesWithErrorMessage("Error ensuring check-in!"));
                    return;
                }

                // Re-read from settings because `EnsureCurrentCheckIn` may have just set or
                // cleared the stored id.
                IsCheckedIn = Settings.Current.CurrentCheckInId != Guid.Empty;

                OnPropertyChanged(nameof(HasPending));
                OnPropertyChanged(nameof(PendingText));
                if (IsCheckedIn)
                {
                    StartUpdateTimer();
                }
                else
                {
                    StopUpdateTimer();
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        #region Command Handlers
        private bool CanNavigationButton(object messageCenterKey)
        {
            // Example: a null or blank parameter gives false, so an unbound button stays disabled.
            return !_navigationButtonClicked && !IsBusy && !string.IsNullOrWhiteSpace(messageCenterKey as string);
        }
        private void ExecNavigationButton(object messageCenterKey)
        {
            // Re-checked here because `Execute` can still be called directly, bypassing
            // `CanExecute`.
            if (_navigationButtonClicked) { return; }

            _navigationButtonClicked = true;

            try
            {
                // Refreshing `CanExecute` after setting the flag disables the button while the
                // message is sent.
                NavigationButtonCmd.ChangeCanExecuteSafe();
                MessagingCenter.Send(this, messageCenterKey.ToString());
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex, new Dictionary<string, string>(AppCenterHelper.InitializeViewModelProperties(this))
                {
                    { "ErrorMessage", "Navigating to user page" },
                    { "MessagingCenterKey", messageCenterKey.ToString() }
                });
            }
            finally
            {
                // Reset in `finally` so a failed send never leaves the button permanently
                // disabled.
                _navigationButtonClicked = false;
                NavigationButtonCmd.ChangeCanExecuteSafe();
            }
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Returns early when a real cached user is still fresh. Example: with `UpdatedAt` at 08:00
        /// and `UserInfoExpiresHours` at 24, the cached user is reused until 08:00 the next day. A
        /// null `UpdatedAt` makes the lifted comparison false, which forces a refetch. Otherwise
        /// employee info and schedule are fetched separately, and a failure in one does not stop
        /// the other.
        /// </summary>
        private async Task GetUserInfo()
        {
            // Check if we already have a user and if it's not expired
            UserInfoItem newUser = null;
            if (CurrentUser != null && CurrentUser.DisplayName != "---- ------" &&
                CurrentUser.UpdatedAt?.AddHours(AppParameters.UserInfoExpiresHours) > DateTimeOffset.UtcNow)
            {
                return;
            }

            try
            {
                EmployeeInfoResponse response = await EmployeeService.GetEmployeeInfo();
                if (response != null)
                {
                    // Values the response lacks are filled with "-" or 0. `UpdatedAt` is stamped
                    // now, which starts the expiry window checked above.
                    newUser = new UserInfoItem
                    {
                        GivenName = response.DisplayName,
                        DisplayName = response.DisplayName,
                        EmployeeType = response.OrganizationalUnit,
                        JobTitle = response.Description,
                        LeaveBalance = "-",
                        Manager = response.ManagerName,
                        TypeofPayment = "-",
                        OvertimePaid = 0,
                        OvertimeUnpaid = 0,
                        FullTimeRatio = response.FullTimeRatio ?? 0,
                        ShowTripmeter = true,
                        UpdatedAt = DateTimeOffset.UtcNow,
                        CreatedAt = response.StartDate,
                        Id = response.EmployeeId
                    };
                }
            }
            catch (Exception ex)
            {
                await LogEmployeeException(ex, "Error getting user info!!");
            }

            try
            {
                ScheduleInfoResponse schedule = await EmployeeService.GetScheduleInfo();

                if (schedule != null)
                {
                    // When employee info failed or returned null but the schedule arrived, a
                    // minimal user named from the mobile display name is built so the schedule is
                    // still kept. It has no `UpdatedAt`, so the next call fetches again.
                    if (newUser == null)
                    {
                        newUser = new UserInfoItem
                        {
                            DisplayName = Settings.Current.MobileDisplayName,
                            GivenName = Settings.Current.MobileDisplayName,
                        };
                    }

                    newUser.StartMonday = schedule.StartTimeMonday.ToTimeSpan();
                    newUser.EndMonday = schedule.EndTimeMonday.ToTimeSpan();
                    newUser.BreakMonday = schedule.BreakTimeMonday.ToTimeSpan();

                    newUser.StartTuesday = schedule.StartTimeTuesday.ToTimeSpan();
                    newUser.EndTuesday = schedule.EndTimeTuesday.ToTimeSpan();
                    newUser.BreakTuesday = schedule.BreakTimeTuesday.ToTimeSpan();

                    newUser.StartWednesday = schedule.StartTimeWednesday.ToTimeSpan();
                    newUser.EndWednesday = schedule.EndTimeWednesday.ToTimeSpan();
                    newUser.BreakWednesday = schedule.BreakTimeWednesday.ToTimeSpan();

                    newUser.StartThursday = schedule.StartTimeThursday.ToTimeSpan();
                    newUser.EndThursday = schedule.EndTimeThursday.ToTimeSpan();
                    newUser.BreakThursday = schedule.BreakTimeThursday.ToTimeSpan();

                    newUser.StartFriday = schedule.StartTimeFriday.ToTimeSpan();
                    newUser.EndFriday = schedule.EndTimeFriday.ToTimeSpan();
                    newUser.BreakFriday = schedule.BreakTimeFriday.ToTimeSpan();

                    newUser.StartSaturday = schedule.StartTimeSaturday.ToTimeSpan();
                    newUser.EndSaturday = schedule.EndTimeSaturday.ToTimeSpan();
                    newUser.BreakSaturday = schedule.BreakTimeSaturday.ToTimeSpan();

                    newUser.StartSunday = schedule.StartTimeSunday.ToTimeSpan();
                    newUser.EndSunday = schedule.EndTimeSunday.ToTimeSpan();
                    newUser.BreakSunday = schedule.BreakTimeSunday.ToTimeSpan();
                }
            }
            catch (Exception ex)
            {
                await LogEmployeeException(ex, "Error getting user schedule info!!");
            }

            // Runs even if both fetches failed, so an existing user with a blank or dashed name
            // still gets the mobile display name.
            if (CurrentUser != null)
            {
                if (string.IsNullOrWhiteSpace(CurrentUser.DisplayName) || CurrentUser.DisplayName == "---- ------")
                {
                    CurrentUser.DisplayName = Settings.Current.MobileDisplayName;
                    CurrentUser.GivenName = Settings.Current.MobileDisplayName;
                }
            }

            if (newUser != null)
            {
                // `CurrentUser` is only reassigned when `Equals` reports different data.
                if (CurrentUser == null || !CurrentUser.Equals(newUser))
                {
                    CurrentUser = newUser;
                }
            }

            // Persisted whenever a user exists, including a cached one whose name was patched
            // above.
            if (CurrentUser != null) { Settings.Current.UserInfo = CurrentUser; }
        }


        private async Task LogEmployeeException(Exception ex, string errorMessage,
            [CallerMemberName] string callingMethod = null,
            [CallerFilePath] string callingFile = null,
            [CallerLineNumber] int sourceLineNumber = 0)
        {
            // Caller details are passed through so the report shows where the error came from, not
            // this helper.
            Dict userInfoProps = new Dict(AppCenterHelper.InitPropertiesWithErrorMessage(errorMessage, false, callingMethod, callingFile, sourceLineNumber))
            { { "ViewModel", GetType().FullName }, { "ExceptionType", ex.GetType().ToString() } };
            bool skipReport = false;

            // Only two cases are left unreported: a Bad Request whose message starts with "Unable
            // to find ", and a request exception mentioning an unknown host. A Bad Request
            // "Missing token header!" is still reported, but without the server message added. All
            // other exceptions, including ones where no error could be extracted, are reported.
            if (ex is MobileServiceInvalidOperationException mobileEx)
            {
                InvalidOperationMessage msg = await MobileServiceHelper.ExtractError(mobileEx);
                if (msg != null)
                {
                    if (msg.StatusCode != HttpStatusCode.BadRequest || msg.Message != "Missing token header!")
                    {
                        if (msg.StatusCode == HttpStatusCode.BadRequest &&
                            msg.Message?.StartsWith("Unable to find ", StringComparison.OrdinalIgnoreCase) == true)
                        {
                            skipReport = true;
                        }
                        else
                        {
                            // Adds the server's error message to the report properties before
                            // tracking.
                            await userInfoProps.TryExtractMessage(mobileEx, callingMethod);
                        }
                    }
                }
            }
            else if (ex is System.Net.Http.HttpRequestException webEx)
            {
                skipReport = webEx.Message.Contains("No such host is known");
            }

            if (!skipReport)
            {
                Crashes.TrackError(ex, userInfoProps);
            }
        }


        private void GetUserNextSchedule()
        {
            // Without a user there is nothing to compute. `ScheduleStart`, `NextScheduleStart` and
            // `ScheduleVisible` keep their earlier values.
            if (CurrentUser == null) { return; }
            DateTime now = DateTime.Now;

            try
            {
                // Cleared first so values from an earlier load don't survive when no branch sets
                // them.
                ScheduleStart = null;
                NextScheduleStart = null;

                // On weekdays `ScheduleStart` is today's start, and `NextScheduleStart` is the
                // next working day's start once today's end has passed. A null end defaults to
                // `TimeSpan.MaxValue`, so it never passes. Example: Wednesday 18:00,
                // `EndWednesday` 17:00 and `StartThursday` 08:30 give `NextScheduleStart` on
                // Thursday at 08:30. Friday jumps three days to Monday, Saturday two and Sunday
                // one. The Saturday and Sunday schedule fields are never read.
                switch (now.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        // Comparing a null nullable `TimeSpan` yields false, so a day with no
                        // start leaves `ScheduleStart` null.
                        if (CurrentUser.StartMonday > TimeSpan.MinValue) { ScheduleStart = now.Date.Add(CurrentUser.StartMonday.GetValueOrDefault()); }
                        if (now.TimeOfDay > CurrentUser.EndMonday.GetValueOrDefault(TimeSpan.MaxValue))
                        {
                            if (CurrentUser.StartTuesday > TimeSpan.MinValue)
                            {
                                NextScheduleStart = now.Date.AddDays(1).Add(CurrentUser.StartTuesday.GetValueOrDefault());
                            }
                        }
                        break;
                    case DayOfWeek.Tuesday:
                        if (CurrentUser.StartTuesday > TimeSpan.MinValue) { ScheduleStart = now.Date.Add(CurrentUser.StartTuesday.GetValueOrDefault()); }
                        if (now.TimeOfDay > CurrentUser.EndTuesday.GetValueOrDefault(TimeSpan.MaxValue))
                        {
                            if (CurrentUser.StartWednesday > TimeSpan.MinValue)
                            {
                                NextScheduleStart = now.Date.AddDays(1).Add(CurrentUser.StartWednesday.GetValueOrDefault());
                            }
                        }
                        break;
                    case DayOfWeek.Wednesday:
                        if (CurrentUser.StartWednesday > TimeSpan.MinValue) { ScheduleStart = now.Date.Add(CurrentUser.StartWednesday.GetValueOrDefault()); }
                        if (now.TimeOfDay > CurrentUser.EndWednesday.GetValueOrDefault(TimeSpan.MaxValue))
                        {
                            if (CurrentUser.StartThursday > TimeSpan.MinValue)
                            {
                                NextScheduleStart = now.Date.AddDays(1).Add(CurrentUser.StartThursday.GetValueOrDefault());
                            }
                        }
                        break;
                    case DayOfWeek.Thursday:
                        if (CurrentUser.StartThursday > TimeSpan.MinValue) { ScheduleStart = now.Date.Add(CurrentUser.StartThursday.GetValueOrDefault()); }
                        if (now.TimeOfDay > CurrentUser.EndThursday.GetValueOrDefault(TimeSpan.MaxValue))
                        {
                            if (CurrentUser.StartFriday > TimeSpan.MinValue)
                            {
                                NextScheduleStart = now.Date.AddDays(1).Add(CurrentUser.StartFriday.GetValueOrDefault());
                            }
                        }
                        break;
                    case DayOfWeek.Friday:
                        if (CurrentUser.StartFriday > TimeSpan.MinValue) { ScheduleStart = now.Date.Add(CurrentUser.StartFriday.GetValueOrDefault()); }
                        if (now.TimeOfDay > CurrentUser.EndFriday.GetValueOrDefault(TimeSpan.MaxValue))
                        {
                            if (CurrentUser.StartMonday > TimeSpan.MinValue)
                            {
                                NextScheduleStart = now.Date.AddDays(3).Add(CurrentUser.StartMonday.GetValueOrDefault());
                            }
                        }
                        break;
                    case DayOfWeek.Saturday:
                        if (CurrentUser.StartMonday > TimeSpan.MinValue) { NextScheduleStart = now.Date.AddDays(2).Add(CurrentUser.StartMonday.GetValueOrDefault()); }
                        break;
                    case DayOfWeek.Sunday:
                        if (CurrentUser.StartMonday > TimeSpan.MinValue) { NextScheduleStart = now.Date.AddDays(1).Add(CurrentUser.StartMonday.GetValueOrDefault()); }
                        break;
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex, new Dictionary<string, string>(AppCenterHelper.InitializeViewModelProperties(this))
                    {
                        { "ErrorMessage", "Error calculating next schedule date" },
                        { "HasUser", (CurrentUser != null).ToString() }
                    });
            }
            finally
            {
                // Visibility follows only `NextScheduleStart`, so before a working day ends the
                // section is hidden even though `ScheduleStart` is set.
                ScheduleVisible = NextScheduleStart != null;
                OnPropertyChanged(nameof(ScheduleVisible));
            }
        }

        private async Task<CheckInItemResponse> EnsureCurrentCheckIn()
        {
            // Throttle: when a check-in is already held and the last query is under five minutes
            // old, no request is made. Example: last checked at 10:00, a call at 10:03 skips, a
            // call at 10:06 queries again.
            if (CurrentCheckIn != null && Settings.Current.LastCheckInCheck + TimeSpan.FromMinutes(5) > DateTime.Now)
            {
                return null;
            }

            if (_ensuringCheckIn) { return null; }
            _ensuringCheckIn = true;

            CheckInItemResponse newLatestCheckIn = null;
            try
            {
                // A known id fetches that exact check-in; with no stored id the server's latest
                // check-in is used, which can detect one started elsewhere.
                if (Settings.Current.CurrentCheckInId != Guid.Empty)
                {
                    newLatestCheckIn = await CheckInService.GetCheckIn(Settings.Current.CurrentCheckInId.ToUpperString());
                }
                else
                {
                    newLatestCheckIn = await CheckInService.GetLastCheckIn();
                }

                if (newLatestCheckIn != null)
                {
                    if (!newLatestCheckIn.Equals(CurrentCheckIn))
                    {
                        // Only a checkout year after 2010 counts as a real checkout, so a default
                        // timestamp means still checked in. A null timestamp makes the lifted
                        // comparison false.
                        if (newLatestCheckIn.CheckOutDeviceTime?.Year > 2010 ||
                            newLatestCheckIn.CheckedOutAt?.Year > 2010)
                        {
                            CurrentCheckIn = null;
                            Settings.Current.CurrentCheckInId = Guid.Empty;
                            Settings.Current.CurrentCheckIn = null;
                        }
                        else
                        {
                            CurrentCheckIn = newLatestCheckIn;
                            Settings.Current.CurrentCheckIn = CurrentCheckIn;
                            // `Guid.Parse` throws on an id that isn't a GUID. The exception passes
                            // through `finally` and faults the task, which `LoadData` then
                            // reports.
                            Settings.Current.CurrentCheckInId = Guid.Parse(CurrentCheckIn.CheckInId);
                        }
                    }
                }

                // Stamped only after a successful query, so a failure leaves the old time and the
                // next call queries again.
                Settings.Current.LastCheckInCheck = DateTime.Now;
            }
            finally
            {
                // Runs on failure too, so the guard is released and `IsCheckedIn` and both
                // commands match the stored id.
                _ensuringCheckIn = false;
                IsCheckedIn = Settings.Current.CurrentCheckInId != Guid.Empty;
                CheckInCmd.ChangeCanExecuteSafe();
                CheckOutCmd.ChangeCanExecuteSafe();
            }

            // Null when the throttle, the guard or the server produced no check-in; otherwise the
            // fetched response, even when it was a checked-out one that cleared the state.
            return newLatestCheckIn;
        }

        #endregion
    }
}
