/*
 * Shows the user's trips from the local sync table, newest first, in the bound History collection.
 * On appearing it first lists the rows already stored locally, then pulls trips from the server in
 * the background and lists them again once the pull ends. _isRefreshing keeps refreshes from
 * overlapping, and History is emptied whenever the page disappears. Pull and read failures are
 * reported to App Center and swallowed, so the page keeps whatever it last showed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using TalveNex.TimeManagerApp.Shared.Extensions;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.Models;
using TalveNex.Toolkit.Base.Extensions;
using TalveNex.Toolkit.XamarinForms.Extensions;
using TalveNex.Toolkit.XamarinForms.Helpers;
using Microsoft.AppCenter.Crashes;
using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure.MobileServices.Sync;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
    public class TripOverviewViewModel : BaseViewModel
    {
        /// <summary>
        /// Set and cleared only in ExecRefresh; a refresh requested while one runs is dropped, not
        /// queued. If the pull ends while the first refresh is still reading, the follow-up
        /// ExecRefresh returns at once.
        /// </summary>
        private bool _isRefreshing;

        public TripOverviewViewModel()
        {
            Title = "Mijn ritten overzicht";
            History = new System.Collections.ObjectModel.ObservableCollection<UserTripItem>();
            RefreshCommand = new Command(ExecRefresh, CanRefresh);
        }

        public Command RefreshCommand { get; }

        public System.Collections.ObjectModel.ObservableCollection<UserTripItem> History { get; }

        protected override void OnPageAppearing()
        {
            base.OnPageAppearing();
            // Lists already-synced rows immediately, without waiting for the network.
            ExecRefresh(null);

            // The continuation runs whatever the pull's outcome, because PullTrips catches its own
            // exceptions, and it runs on the synchronization context captured when the page
            // appeared.
            PullTrips().ContinueWith(task => { ExecRefresh(null); }, TaskScheduler.FromCurrentSynchronizationContext())
                .FireAndForget();
        }

        protected override void OnPageDisappearing()
        {
            // Rows are reloaded from the table the next time the page appears.
            History.Clear();
            base.OnPageDisappearing();
        }

        private async Task RefreshHistory()
        {
            SetBusy(true);
            try
            {
                // ConfigureAwait(false) keeps the table read and its continuation off the UI
                // thread; only the collection update below is marshalled back.
                var trips = await MobileService.GetSyncTable<UserTripItem>()
                    .OrderByDescending(t => t.TripStart).ToListAsync().ConfigureAwait(false);
                await UiThreadHelper.RunOnMainThreadAsync(() =>
                {
                    // Replaces the list on the main thread because History raises change
                    // notifications to bound UI.
                    History.Clear();
                    foreach (var trip in trips)
                    {
                        // Fills a blank TripRole on the in-memory item only; nothing here writes
                        // it back to the table.
                        if (string.IsNullOrWhiteSpace(trip.TripRole))
                            trip.TripRole = "Bestuurder";
                        History.Add(trip);
                    }
                });
            }
            catch (MobileServiceInvalidOperationException mobileEx)
            {
                // Caught ahead of the general handler so the service's message can be extracted
                // into the report.
                var mobileProperties =
                    new Dictionary<string, string>(
                        AppCenterHelper.InitializeViewModelProperties(this))
                    {
                        { "ErrorMessage", "Error getting trip history!" },
                        { "ExceptionType", nameof(MobileServiceInvalidOperationException) }
                    };
                await mobileProperties.TryExtractMessage(mobileEx, nameof(RefreshHistory));

                Crashes.TrackError(mobileEx, mobileProperties);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex,
                    new Dictionary<string, string>(AppCenterHelper.InitializeViewModelProperties(this))
                    {
                        { "ErrorMessage", "Error getting trip history!" },
                        { "ExceptionType", ex.GetType().Name }
                    });
            }
            finally
            {
                SetBusy(false);
            }
        }

        private async Task PullTrips(CancellationToken token = default(CancellationToken))
        {
            try
            {
                var upcomingTrips = MobileService.GetSyncTable<UserTripItem>();
                // Incremental pull under the TripLast28Days query id, which LogoutViewModel purges
                // with the same id. The filter keeps rows created after two months before the
                // moment the query runs, and false means other tables' pending changes are not
                // pushed.
                await upcomingTrips.PullAsync("TripLast28Days",
                    upcomingTrips.Where(t => t.CreatedAt > DateTimeOffset.Now.AddMonths(-2)), false, token,
                    new PullOptions()).ConfigureAwait(false);
            }
            catch (MobileServicePushFailedException e)
            {
                // A pull first pushes this table's pending operations, so push failures surface
                // here. One report is sent per error, with its raw result attached as JSON; an
                // empty error list sends nothing.
                foreach (var error in e.PushResult.Errors)
                    Crashes.TrackError(e,
                        new Dictionary<string, string>
                        {
                            { "Message", "Error pulling trips!" },
                            { "MobileTable", error.TableName },
                            { "OperationKind", error.OperationKind.ToString() },
                            { "HttpStatus", error.Status?.ToString() ?? "-" }
                        },
                        Microsoft.AppCenter.Crashes.ErrorAttachmentLog.AttachmentWithText(error.RawResult, "PullTrips-Error.json"));
            }
            catch (Exception ex)
            {
                var properties =
                    new Dictionary<string, string>(AppCenterHelper.InitializeViewModelProperties(this))
                    {
                        { "ErrorMessage", "Error pulling trip data!" },
                        { "ExceptionType", ex.GetType().Name }
                    };

                // Adds the extracted service message only for invalid-operation exceptions; other
                // types keep just the type name.
                if (ex is MobileServiceInvalidOperationException mobile)
                    await properties.TryExtractMessage(mobile, nameof(PullTrips));

                Crashes.TrackError(ex, properties);
            }
        }

        private bool CanRefresh(object arg)
        {
            return !_isRefreshing;
        }

        /// <summary>
        /// async void command handler; the finally block re-enables RefreshCommand even when
        /// RefreshHistory throws.
        /// </summary>
        private async void ExecRefresh(object obj)
        {
            if (_isRefreshing)
                return;

            _isRefreshing = true;
            RefreshCommand.ChangeCanExecuteSafe();

            try
            {
                await RefreshHistory();
            }
            finally
            {
                _isRefreshing = false;
                RefreshCommand.ChangeCanExecuteSafe();
            }
        }
    }
}
