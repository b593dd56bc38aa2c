/*
 * Lists saved trip log files from the app's documents folder for a debug page, shows live
 * geolocator status, and offers a command that passes saved trips to LocationService for upload.
 * The file list is filled when the page appears and on refresh, and emptied when the page
 * disappears. Each command has its own busy flag, which its CanExecute reads, so the command is
 * unavailable while its work runs.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Input;
using TalveNex.Toolkit.XamarinForms.Extensions;
using TalveNex.TimeManagerApp.Shared;
using Plugin.Geolocator;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.ViewModels.Diag
{
    public class DebugTripDataViewModel : BaseViewModel
    {
        private bool _isRefreshing;
        private bool _isProcessing;

        public DebugTripDataViewModel()
        {
            Title = "Debug data";
            RefreshCmd = new Command(ExecRefresh, CanRefresh);
            ProcessFilesCmd = new Command(ExecProcessFiles, CanProcessFiles);
            TripFiles = new ObservableCollection<FileInfo>();
        }

        public ICommand RefreshCmd { get; }

        public ICommand ProcessFilesCmd { get; }

        public ObservableCollection<FileInfo> TripFiles { get; }        
        
        /// <summary>
        /// These geolocator values are read from the plugin on every get. Nothing in this class
        /// raises PropertyChanged for them, so a binding keeps the value it first read.
        /// </summary>
        public bool GeolocatorIsSupported => CrossGeolocator.IsSupported;

        public bool GeolocatorIsAvailable => CrossGeolocator.Current.IsGeolocationAvailable;

        public bool GeolocatorIsEnabled => CrossGeolocator.Current.IsGeolocationEnabled;

        public bool GeolocatorIsListening => CrossGeolocator.Current.IsListening;

        public bool GeolocatorSupportsHeading => CrossGeolocator.Current.SupportsHeading;

        public double GeolocatorDesiredAccuracy => CrossGeolocator.Current.DesiredAccuracy;

        protected override void OnPageAppearing()
        {
            base.OnPageAppearing();
            FillTripFiles();
        }

        protected override void OnPageDisappearing()
        {
            TripFiles.Clear();
            base.OnPageDisappearing();
        }

        private void FillTripFiles()
        {
            TripFiles.Clear();
            try
            {
                // Only files directly in the documents folder whose names match TripLog-*.json are
                // listed; for example, TripLog-1.json is listed but a file in a subfolder is not.
                // Any exception from listing the folder or from building a FileInfo is caught and
                // ends the fill. The collection then keeps whatever was already added.
                foreach (string filePath in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "TripLog-*.json"))
                {
                    TripFiles.Add(new FileInfo(filePath));
                }
            }
            catch (Exception)
            {
            }            
        }

        private bool CanRefresh() => !_isRefreshing;

        private void ExecRefresh()
        {
            _isRefreshing = true;
            RefreshCmd.ChangeCanExecuteSafe();
            try
            {
                FillTripFiles();
            }
            finally
            {
                _isRefreshing = false;
                RefreshCmd.ChangeCanExecuteSafe();
            }
        }

        private bool CanProcessFiles() => !_isProcessing;

        private async void ExecProcessFiles()
        {
            _isProcessing = true;
            ProcessFilesCmd.ChangeCanExecuteSafe();
            try
            {
                // The flag stays set across the whole await, so the command is unavailable until
                // the upload finishes or throws. Exceptions are caught here, and the flag is still
                // cleared in finally.
                await LocationService.UploadSavedTrips();                
            }
            catch (Exception)
            {
            }            
            finally
            {
                _isProcessing = false;
                ProcessFilesCmd.ChangeCanExecuteSafe();
            }
        }
    }
}
