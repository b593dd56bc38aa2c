/*
 * Supplies an about screen with the app version, the user, installation and device identifiers
 * from the shared settings, the current culture and the local time zone. Each time the page
 * appears, OnPageAppearing reloads the culture. The culture comes from the platform locale service
 * when one is registered. If that yields nothing usable, it falls back to the thread culture.
 */
using System;
using System.Globalization;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.Interfaces;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
    public class AboutViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing field for CurrentCulture; it is written through SetProperty so that bindings are
        /// notified when the culture is reloaded.
        /// </summary>
        private CultureInfo _currentCulture;

        public AboutViewModel()
        {
            Title = "Over Norvale werkt";
        }

        /// <summary>
        /// When App.AppVersion is null, the ?. yields null, string concatenation treats that as
        /// empty, and the text ends at "v".
        /// </summary>
        public string AppVersionString => "App versie: v" + App.AppVersion?.ToString();
        /// <summary>
        /// This and the next two properties read the settings on every get, but they raise no
        /// change notification, so a bound view shows the values as they were at binding time.
        /// </summary>
        public string CurrentUsername => Settings.Current.MobileUserName;
        public string InstallationId => Settings.Current.MobileInstallationId;
        public string DeviceId => Settings.Current.DeviceId;

        public CultureInfo CurrentCulture
        {
            get => _currentCulture;
            private set => SetProperty(ref _currentCulture, value);
        }

        public TimeZoneInfo CurrentTimezone => TimeZoneInfo.Local;

        #region Lifecycle
        protected override void OnPageAppearing()
        {
            base.OnPageAppearing();
            // The culture is reloaded on every appearance, so a locale change made while the page
            // was hidden is shown on return.
            LoadCultureInfo();
        }
        protected override void OnPageDisappearing()
        {
            base.OnPageDisappearing();
        }
        #endregion

        private void LoadCultureInfo()
        {
            // If no ILocaleService is registered, Get returns null, the pattern fails, and the
            // previous CurrentCulture is kept.
            if (DependencyService.Get<ILocaleService>() is ILocaleService loc)
            {
                this.CurrentCulture = loc.GetCurrentCulture();
            }

            // The fallback also covers a service that returns the invariant culture; the
            // comparison uses the == operator against the CultureInfo.InvariantCulture instance.
            if (this.CurrentCulture == null || this.CurrentCulture == CultureInfo.InvariantCulture)
            {
                this.CurrentCulture = CultureInfo.CurrentCulture;
            }
        }

    }
}
