/*
 * Shows diagnostic values on a debug page: installation and device identifiers, live geolocator
 * and network status, and a name/value list built by reflection over the public properties of
 * Settings. The list is rebuilt when the page appears and on refresh, and cleared when the page
 * disappears. Refresh and setting taps share one busy flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using TalveNex.Toolkit.XamarinForms.Extensions;
using TalveNex.TimeManagerApp.Shared;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.Services;
using Plugin.Geolocator;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.ViewModels.Diag
{
    public class DebugViewModel : BaseViewModel
    {
        private bool _isRefreshing;

        public DebugViewModel()
        {
            Title = "Debug data";
            RefreshCmd = new Command(ExecRefresh, CanRefresh);
            SettingTappedCmd = new Command(ExecSettingTapped, CanSettingTapped);
            SettingsValues = new ObservableCollection<KeyValuePair<string, string>>();
        }

        public ICommand RefreshCmd { get; }

        public ICommand SettingTappedCmd { get; }

        public string InstallationId
        {
            get
            {
                // The installation id stored in Settings wins when it has any non-blank text.
                // Otherwise the mobile service's id is used, and the result is null when
                // MobileService is null.
                if (!string.IsNullOrWhiteSpace(Settings.Current.MobileInstallationId))
                {
                    return Settings.Current.MobileInstallationId;
                }
                return MobileService?.InstallationId;
            }
        }

        public string DeviceId => Settings.Current.DeviceId;

        public bool GeolocatorIsSupported => CrossGeolocator.IsSupported;

        public bool GeolocatorIsAvailable => CrossGeolocator.Current.IsGeolocationAvailable;

        public bool GeolocatorIsEnabled => CrossGeolocator.Current.IsGeolocationEnabled;

        public bool GeolocatorIsListening => CrossGeolocator.Current.IsListening;

        public bool GeolocatorSupportsHeading => CrossGeolocator.Current.SupportsHeading;

        public double GeolocatorDesiredAccuracy => CrossGeolocator.Current.DesiredAccuracy;

        /// <summary>
        /// Any Xamarin.Essentials access level other than Unknown or None counts as connected, so
        /// Local and ConstrainedInternet give true as well as Internet.
        /// </summary>
        public bool IsConnected => Connectivity.NetworkAccess != NetworkAccess.Unknown && Connectivity.NetworkAccess != NetworkAccess.None;

        public ObservableCollection<KeyValuePair<string,string>> SettingsValues { get; }

        protected override void OnPageAppearing()
        {
            base.OnPageAppearing();
            FillSettingValues();
        }

        protected override void OnPageDisappearing()
        {
            SettingsValues.Clear();
            base.OnPageDisappearing();
        }

        private void FillSettingValues()
        {
            SettingsValues.Clear();
            // GetProperties with no arguments returns public instance and static properties, in no
            // guaranteed order, so the list order can vary.
            foreach (PropertyInfo property in typeof(Settings).GetProperties())
            {
                // Current, the instance every value is read from, is skipped. Any property whose
                // name contains the case-sensitive text Token is also left out of the list.
                if (property.Name == nameof(Settings.Current) ||
                   property.Name.Contains("Token"))
                    continue;

                // Null values show as <NULL>, and others use ToString, so a bool set to true shows
                // as True.
                string value = "<NULL>";
                object propertyValue = property.GetValue(Settings.Current);
                if (propertyValue != null)
                {
                    value = propertyValue.ToString();
                }
                SettingsValues.Add(new KeyValuePair<string, string>(property.Name, value));
            }
        }

        private bool CanRefresh() => !_isRefreshing;

        private void ExecRefresh()
        {
            _isRefreshing = true;
            RefreshCmd.ChangeCanExecuteSafe();
            try
            {
                FillSettingValues();
            }
            finally
            {
                _isRefreshing = false;
                RefreshCmd.ChangeCanExecuteSafe();
            }
        }

        /// <summary>
        /// Tapping a setting shares the refresh flag, so it is unavailable while the list is being
        /// rebuilt.
        /// </summary>
        private bool CanSettingTapped() => !_isRefreshing;

        private void ExecSettingTapped()
        {
        }
    }
}
