/*
 * Gives a debug page control over the Azure Mobile Apps offline sync context. It offers a refresh
 * that re-announces status values, a push of pending local changes that records any failure
 * result, and a pull of trips from the last 28 days followed by local row counts. Each command has
 * its own busy flag, which its CanExecute reads while the work runs. The status properties read
 * the sync context on each get and yield null when the service or its context is null.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using TalveNex.Toolkit.XamarinForms.Extensions;
using TalveNex.TimeManagerApp.Shared;
using TalveNex.TimeManagerApp.Shared.Models;
using TalveNex.TimeManagerApp.Shared.Services;
using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure.MobileServices.Sync;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.ViewModels.Diag
{
    public class SyncDebugViewModel : BaseViewModel
    {
        private bool _isRefreshing;
        private bool _isSyncing;
        /// <summary>
        /// Set only from a failed push; a later successful push leaves it and _pushErrors
        /// unchanged.
        /// </summary>
        private MobileServicePushStatus _pushStatus;
        private ReadOnlyCollection<MobileServiceTableOperationError> _pushErrors;
        private int _tripTableCount;
        private int _pointTableCount;
        private bool _isPulling;

        public SyncDebugViewModel()
        {
            RefreshCmd = new Command(ExecRefresh, CanRefresh);
            SyncPushCmd = new Command(ExecSyncPush, CanSyncPush);
            PullTripsCmd = new Command(ExecSyncPull, CanSyncPull);
        }

        public Command RefreshCmd { get; }

        public Command SyncPushCmd { get; }

        public Command PullTripsCmd { get; }

        public MobileServicePushStatus PushStatus
        {
            get => _pushStatus;
            private set => SetProperty(ref _pushStatus, value);
        }

        public ReadOnlyCollection<MobileServiceTableOperationError> PushErrors
        {
            get => _pushErrors;
            private set => SetProperty(ref _pushErrors, value);
        }

        public bool? IsInitialized => MobileService?.SyncContext?.IsInitialized;

        public long? PendingOperations => MobileService?.SyncContext?.PendingOperations;

        /// <summary>
        /// Refresh raises no change notice for this value, unlike the two properties above it.
        /// </summary>
        public string TrackingFlags => MobileService?.SyncContext?.StoreTrackingOptions.ToString();

        public int TripTableCount
        {
            get => _tripTableCount;
            set => SetProperty(ref _tripTableCount, value);
        }

        public int PointTableCount
        {
            get => _pointTableCount;
            set => SetProperty(ref _pointTableCount, value);
        }

        protected override void OnPageAppearing()
        {
            base.OnPageAppearing();
            // Counts are reset to zero on each appearance and are filled again only by a pull.
            TripTableCount = 0;
            PointTableCount = 0;
        }

        protected override void OnPageDisappearing()
        {
            base.OnPageDisappearing();
        }

        private bool CanRefresh() => !_isRefreshing;

        private void ExecRefresh()
        {
            _isRefreshing = true;
            RefreshCmd.ChangeCanExecuteSafe();
            try
            {
                // Raising PropertyChanged makes bindings call these getters again, so the values
                // are read afresh from the sync context.
                OnPropertyChanged(nameof(IsInitialized));
                OnPropertyChanged(nameof(PendingOperations));
            }
            finally
            {
                _isRefreshing = false;
                RefreshCmd.ChangeCanExecuteSafe();
            }
        }

        private bool CanSyncPush() => !_isSyncing;

        private async void ExecSyncPush()
        {
            _isSyncing = true;
            SyncPushCmd.ChangeCanExecuteSafe();

            try
            {
                // PUSH all locally changed items to cloud
                await MobileService.SyncContext.PushAsync();
            }            
            catch (MobileServiceLocalStoreException)
            {
            }
            catch (MobileServicePushFailedException exc)
            {
                // Only a push failure records status and errors. A local store exception is caught
                // without changing either.
                PushStatus = exc.PushResult.Status;
                PushErrors = exc.PushResult.Errors;
            }
            finally
            {
                _isSyncing = false;
                SyncPushCmd.ChangeCanExecuteSafe();
            }
        }

        private bool CanSyncPull() => !_isPulling;

        private async void ExecSyncPull()
        {
            // CanExecute already checks _isPulling, and this early return also stops a direct call
            // while a pull is running.
            if (_isPulling)
                return;
            
            _isPulling = true;
            SetBusy(true);
            PullTripsCmd.ChangeCanExecuteSafe();

            try
            {
                IMobileServiceSyncTable<UserTripItem> tripTable = MobileService.GetSyncTable<UserTripItem>();
                IMobileServiceSyncTable<TripPositionItem> tripPointsTable = MobileService.GetSyncTable<TripPositionItem>();

                // The query id makes the pull incremental, so a later pull with the same id
                // fetches only rows updated since the last one. Passing true lets the SDK push
                // pending changes of other tables first. The cutoff is taken at call time; for
                // example, a pull on the 29th of a month takes trips created after the same clock
                // time on the 1st.
                await tripTable.PullAsync<UserTripItem>("TripLast28Days", tripTable
                    .Where(t => t.CreatedAt > DateTimeOffset.Now.AddDays(-28))
                    , true);

                // Read count tables
                var trips = await tripTable
                    .Where(t => t.CreatedAt > DateTimeOffset.Now.AddDays(-28))
                    .ToEnumerableAsync();
                // The local read computes its own cutoff, a moment later than the pull's, and
                // counts rows only after loading them all into memory.
                TripTableCount = trips.Count();

                // Position rows are counted with no date filter, and this method pulls none of
                // them, so the figure covers whatever the local store already holds.
                var tripPoints = await tripPointsTable.ToEnumerableAsync();
                PointTableCount = tripPoints.Count();
            }            
            catch (Exception)
            {
            }
            finally
            {
                // After a failure, any count not yet reached keeps its earlier value.
                _isPulling = false;
                SetBusy(false);
                PullTripsCmd.ChangeCanExecuteSafe();
            }
        }
    }
}
