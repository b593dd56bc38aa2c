/*
 * Loads the user's check-in history and reshapes it into one row per week, with a start and end
 * time for each weekday, for display in the bound History collection. Refreshes start when the
 * page appears or when RefreshCommand runs. RefreshHistory groups the entries off the UI thread
 * and then swaps the finished rows into History on the main thread. In design mode, two fixed
 * sample weeks are shown and no service call is made. The _isRefreshing flag stops the command
 * from starting a second refresh while one is still running.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using TalveNex.Toolkit.Base.Extensions;
using TalveNex.Toolkit.XamarinForms.Extensions;
using TalveNex.Toolkit.XamarinForms.Helpers;
using TalveNex.TimeManagerApp.Library.ResponseObjects;
using TalveNex.TimeManagerApp.Shared.Extensions;
using TalveNex.TimeManagerApp.Shared.Helpers;
using Microsoft.AppCenter.Crashes;
using Microsoft.WindowsAzure.MobileServices;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
    public class CheckInOutOverviewViewModel : BaseViewModel
    {
        /// <summary>
        /// Set only by ExecRefresh for the length of a command-driven refresh, and read by
        /// CanRefresh so bound controls are disabled meanwhile.
        /// </summary>
        private bool _isRefreshing;

        public CheckInOutOverviewViewModel()
        {
            Title = "Mijn In/Uit -klok overzicht";
            History = new ObservableCollection<WeekHistoryViewModel>();
            // CanRefresh is passed in so that ChangeCanExecuteSafe calls in ExecRefresh can make
            // the command re-query it.
            RefreshCommand = new Command(ExecRefresh, CanRefresh);
        }

        public Command RefreshCommand { get; }

        /// <summary>
        /// Created once and never replaced, so bindings keep the same instance and see changes
        /// through collection notifications only.
        /// </summary>
        public ObservableCollection<WeekHistoryViewModel> History { get; }

        protected override void OnPageAppearing()
        {
            base.OnPageAppearing();

            // The previewer gets two static weeks and returns early, so no call reaches
            // CheckInService at design time.
            if (DesignMode.IsDesignModeEnabled)
            {
                History.Add(new WeekHistoryViewModel()
                {
                    WeekNumber = 29,
                    MondayStart = new TimeSpan(7, 30, 0),
                    MondayEnd = new TimeSpan(15, 30, 0),
                    TuesdayStart = new TimeSpan(7, 30, 0),
                    TuesdayEnd = new TimeSpan(15, 30, 0),
                    WednesdayStart = new TimeSpan(7, 30, 0),
                    WednesdayEnd = new TimeSpan(15, 30, 0),
                    ThursdayStart = new TimeSpan(7, 30, 0),
                    ThursdayEnd = new TimeSpan(15, 30, 0),
                    FridayStart = new TimeSpan(7, 30, 0),
                    FridayEnd = new TimeSpan(15, 30, 0)
                });
                History.Add(new WeekHistoryViewModel()
                {
                    WeekNumber = 30,
                    MondayStart = new TimeSpan(7, 30, 0),
                    MondayEnd = new TimeSpan(15, 30, 0),
                    TuesdayStart = new TimeSpan(7, 30, 0),
                    TuesdayEnd = new TimeSpan(15, 30, 0),
                    WednesdayStart = new TimeSpan(7, 30, 0),
                    WednesdayEnd = new TimeSpan(15, 30, 0),
                    ThursdayStart = new TimeSpan(7, 30, 0),
                    ThursdayEnd = new TimeSpan(15, 30, 0),
                    FridayStart = new TimeSpan(7, 30, 0),
                    FridayEnd = new TimeSpan(15, 30, 0),
                    SaturdayStart = new TimeSpan(7, 30, 0),
                    SaturdayEnd = new TimeSpan(11, 30, 0)
                });
                return;
            }

            // Not awaited and does not set _isRefreshing, so this load can overlap a refresh
            // started through RefreshCommand.
            RefreshHistory().FireAndForget();
        }

        protected override void OnPageDisappearing()
        {
            base.OnPageDisappearing();
        }

        /// <summary>
        /// Builds week rows from the history and replaces History with them; failures are reported
        /// to App Center and never rethrown, and the busy state is always reset.
        /// </summary>
        private async Task RefreshHistory()
        {
            await SetBusyAsync(true);

            try
            {
                // ConfigureAwait(false) lets the rest of the method run off the UI thread, which
                // is why the History update below is routed to the main thread.
                var historyResponse = await CheckInService.GetCheckInHistory().ConfigureAwait(false);

                var items = historyResponse?.ToList();
                // When the response is null or empty, History keeps whatever it showed before
                // instead of being cleared.
                if (items is {Count: > 0})
                {
                    var weekItems = new List<WeekHistoryViewModel>();
                    foreach (var item in items)
                    {
                        // Rows are keyed by week number alone, so entries from different years
                        // that share a week number can land in the same row.
                        var weekNumber = GetWeekNumber(item.CheckInDeviceTime);

                        var added = false;

                        // First check if received item can be added to existing week information
                        foreach (var weekItem in weekItems)
                        {
                            // If several rows share this week number, each is tried in turn until
                            // one has a free slot for this entry's weekday.
                            if (weekItem.WeekNumber == weekNumber)
                            {
                                switch (item.CheckInDeviceTime.DayOfWeek)
                                {
                                    case DayOfWeek.Monday:
                                        // A continue inside the switch moves on to the next row,
                                        // not the next history item. Example: a second Monday
                                        // check-in in week 29 finds MondayStart already set, skips
                                        // this row, and later creates a new week 29 row.
                                        if (weekItem.MondayStart != null) continue;

                                        weekItem.MondayStart = item.CheckInDeviceTime.TimeOfDay;
                                        // A null checkout time, meaning still checked in, leaves
                                        // the end time empty. Only the check-in time decides which
                                        // weekday slot is used.
                                        weekItem.MondayEnd = item.CheckOutDeviceTime?.TimeOfDay;
                                        added = true;
                                        break;
                                    case DayOfWeek.Tuesday:
                                        if (weekItem.TuesdayStart != null) continue;

                                        weekItem.TuesdayStart = item.CheckInDeviceTime.TimeOfDay;
                                        weekItem.TuesdayEnd = item.CheckOutDeviceTime?.TimeOfDay;
                                        added = true;
                                        break;
                                    case DayOfWeek.Wednesday:
                                        if (weekItem.WednesdayStart != null) continue;

                                        weekItem.WednesdayStart = item.CheckInDeviceTime.TimeOfDay;
                                        weekItem.WednesdayEnd = item.CheckOutDeviceTime?.TimeOfDay;
                                        added = true;
                                        break;
                                    case DayOfWeek.Thursday:
                                        if (weekItem.ThursdayStart != null) continue;

                                        weekItem.ThursdayStart = item.CheckInDeviceTime.TimeOfDay;
                                        weekItem.ThursdayEnd = item.CheckOutDeviceTime?.TimeOfDay;
                                        added = true;
                                        break;
                                    case DayOfWeek.Friday:
                                        if (weekItem.FridayStart != null) continue;

                                        weekItem.FridayStart = item.CheckInDeviceTime.TimeOfDay;
                                        weekItem.FridayEnd = item.CheckOutDeviceTime?.TimeOfDay;
                                        added = true;
                                        break;
                                    case DayOfWeek.Saturday:
                                        if (weekItem.SaturdayStart != null) continue;

                                        weekItem.SaturdayStart = item.CheckInDeviceTime.TimeOfDay;
                                        weekItem.SaturdayEnd = item.CheckOutDeviceTime?.TimeOfDay;
                                        added = true;
                                        break;
                                    case DayOfWeek.Sunday:
                                        if (weekItem.SundayStart != null) continue;

                                        weekItem.SundayStart = item.CheckInDeviceTime.TimeOfDay;
                                        weekItem.SundayEnd = item.CheckOutDeviceTime?.TimeOfDay;
                                        added = true;
                                        break;
                                }

                                // Stops scanning rows once the entry has been placed, so one
                                // check-in fills only one slot.
                                if (added) break;
                            }
                        }

                        // If item has NOT been merged with existing week data, add new weeki item
                        if (!added)
                        {
                            // The new row is added to the list before it is filled; every field is
                            // set on the same object, so the list sees the values written below.
                            var weekItem = new WeekHistoryViewModel()
                            {
                                WeekNumber = weekNumber
                            };
                            weekItems.Add(weekItem);

                            switch (item.CheckInDeviceTime.DayOfWeek)
                            {
                                case DayOfWeek.Monday:
                                    weekItem.MondayStart = item.CheckInDeviceTime.TimeOfDay;
                                    weekItem.MondayEnd = item.CheckOutDeviceTime?.TimeOfDay;
                                    break;
                                case DayOfWeek.Tuesday:
                                    weekItem.TuesdayStart = item.CheckInDeviceTime.TimeOfDay;
                                    weekItem.TuesdayEnd = item.CheckOutDeviceTime?.TimeOfDay;
                                    break;
                                case DayOfWeek.Wednesday:
                                    weekItem.WednesdayStart = item.CheckInDeviceTime.TimeOfDay;
                                    weekItem.WednesdayEnd = item.CheckOutDeviceTime?.TimeOfDay;
                                    break;
                                case DayOfWeek.Thursday:
                                    weekItem.ThursdayStart = item.CheckInDeviceTime.TimeOfDay;
                                    weekItem.ThursdayEnd = item.CheckOutDeviceTime?.TimeOfDay;
                                    break;
                                case DayOfWeek.Friday:
                                    weekItem.FridayStart = item.CheckInDeviceTime.TimeOfDay;
                                    weekItem.FridayEnd = item.CheckOutDeviceTime?.TimeOfDay;
                                    break;
                                case DayOfWeek.Saturday:
                                    weekItem.SaturdayStart = item.CheckInDeviceTime.TimeOfDay;
                                    weekItem.SaturdayEnd = item.CheckOutDeviceTime?.TimeOfDay;
                                    break;
                                case DayOfWeek.Sunday:
                                    weekItem.SundayStart = item.CheckInDeviceTime.TimeOfDay;
                                    weekItem.SundayEnd = item.CheckOutDeviceTime?.TimeOfDay;
                                    break;
                            }
                        }
                    }

                    // Update UI
                    await UiThreadHelper.RunOnMainThreadAsync(() =>
                    {
                        History.Clear();
                        foreach (var weekItem in weekItems)
                        {
                            History.Add(weekItem);
                        }
                    });
                }
            }
            catch (MobileServiceInvalidOperationException mobileEx)
            {
                // Combines the common view model properties with an error message and type into a
                // dictionary for the App Center error report.
                var mobileProperties = AppCenterHelper.InitializeViewModelProperties(
                    this,
                    false,
                    nameof(RefreshHistory))
                    .Concat(new Dictionary<string, string>
                    {
                        {"ErrorMessage", "Error getting check-in history!"},
                        {"ExceptionType", nameof(MobileServiceInvalidOperationException)}
                    })
                    .ToDictionary(x => x.Key, x => x.Value);

                // Tries to add the service's own error message to the properties before the error
                // is tracked, so it is awaited first.
                await mobileProperties.TryExtractMessage(mobileEx, nameof(RefreshHistory));

                Crashes.TrackError(mobileEx, mobileProperties);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex, AppCenterHelper.InitializeViewModelProperties(
                    this,
                    false,
                    nameof(RefreshHistory))
                    .Concat(new Dictionary<string, string>
                    {
                        {"ErrorMessage", "Error getting check-in history!"},
                        {"ExceptionType", ex.GetType().Name}
                    })
                    .ToDictionary(x => x.Key, x => x.Value));
            }
            finally
            {
                // Runs on success, on a handled error and on an empty response, so the busy
                // indicator is always cleared.
                await SetBusyAsync(false);
            }
        }

        private bool CanRefresh(object arg)
        {
            return !_isRefreshing;
        }

        /// <summary>
        /// An async void command handler. The flag and CanExecute update come before the await, so
        /// a second tap during the load is refused both here and by CanRefresh.
        /// </summary>
        private async void ExecRefresh(object obj)
        {
            if (_isRefreshing) return;

            _isRefreshing = true;
            RefreshCommand.ChangeCanExecuteSafe();

            try
            {
                await RefreshHistory();
            }
            finally
            {
                // Cleared in finally so the command becomes usable again even if RefreshHistory
                // throws, for example from SetBusyAsync.
                _isRefreshing = false;
                RefreshCommand.ChangeCanExecuteSafe();
            }
        }

        /// <summary>
        /// Uses weeks that start on Monday, where week 1 is the first week with at least four days
        /// in the new year. It uses the current culture's calendar and the DateTimeOffset's own
        /// clock time, with no conversion between time zones.
        /// </summary>
        private static int GetWeekNumber(DateTimeOffset date)
        {
            return CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(date.DateTime, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        /// <summary>
        /// A single week row. A slot whose Start is null counts as free when history entries are
        /// merged, and a null End means no checkout was recorded for that day.
        /// </summary>
        public class WeekHistoryViewModel
        {
            public int WeekNumber { get; set; }

            public TimeSpan? MondayStart { get; set; }
            public TimeSpan? MondayEnd { get; set; }

            public TimeSpan? TuesdayStart { get; set; }
            public TimeSpan? TuesdayEnd { get; set; }

            public TimeSpan? WednesdayStart { get; set; }
            public TimeSpan? WednesdayEnd { get; set; }

            public TimeSpan? ThursdayStart { get; set; }
            public TimeSpan? ThursdayEnd { get; set; }

            public TimeSpan? FridayStart { get; set; }
            public TimeSpan? FridayEnd { get; set; }

            public TimeSpan? SaturdayStart { get; set; }
            public TimeSpan? SaturdayEnd { get; set; }

            public TimeSpan? SundayStart { get; set; }
            public TimeSpan? SundayEnd { get; set; }
        }
    }
}
