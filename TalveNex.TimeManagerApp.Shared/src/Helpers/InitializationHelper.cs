/*
 * Prepares the device identity used for calls to the mobile backend. It ensures a device id is
 * stored in settings, checks whether the stored device token belongs to the mobile client's
 * current installation, and requests a new token from the backend when needed. The token and
 * installation id are written to settings together, and only after a well-formed token arrives.
 * IsDeviceTokenSetAndValid compares them against the live client. The helper also registers the
 * check-in and employee service implementations with the dependency service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using TalveNex.TimeManagerApp.Library.Interfaces;
using TalveNex.TimeManagerApp.Library.RequestObjects;
using TalveNex.TimeManagerApp.Shared.Interfaces;
using TalveNex.TimeManagerApp.Shared.Services;
using Microsoft.AppCenter.Crashes;
using Microsoft.WindowsAzure.MobileServices;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.Helpers
{
    internal static class InitializationHelper
    {
        #region Private Properties

        /// <summary>
        /// Reads the client from the running App on each access rather than caching it.
        /// </summary>
        private static MobileServiceClient MobileClient => ((App)Application.Current).MobileClient;


        #endregion

        #region Public Methods

        public static void EnsureDeviceId()
        {
            // In the designer a fixed placeholder id is stored and no platform service is asked
            // for one.
            if (DesignMode.IsDesignModeEnabled)
            {
                Settings.Current.DeviceId = "<DESIGN MODE>";
                return;
            }
            else if (string.IsNullOrWhiteSpace(Settings.Current.DeviceId))
            {
                // Generate new device Id
                var service = DependencyService.Get<IDeviceAppIdService>();
                // An id is generated only when none is stored, so an existing id is kept.
                Settings.Current.DeviceId = service.GenerateAppId(true);
            }
        }

        public static bool IsDeviceTokenSetAndValid()
        {
            string currentToken = Settings.Current.DeviceToken;

            string installationId = Settings.Current.MobileInstallationId;
            string currentInstallationId = MobileClient?.InstallationId;
            // A token counts only for the installation it was issued to. A missing stored id, a
            // different one (compared case-insensitively) or no live id each force a new request.
            if (installationId == null || !installationId.Equals(currentInstallationId, StringComparison.OrdinalIgnoreCase) || string.IsNullOrWhiteSpace(currentInstallationId))
            {
                // No valid new token, we need to request a new one
                return false;
            }

            // We need to have a token with the correct number of periods
            return !string.IsNullOrWhiteSpace(currentToken) ?
                currentToken.Count(c => c == '.') == 2 :
                false;
        }

        /// <summary>
        /// Calls the backend up to three times and stops at the first token with exactly two
        /// periods, the three-part JWT shape. An attempt that throws
        /// MobileServiceInvalidOperationException or returns a malformed token moves on to the next
        /// attempt. Any other exception, including the missing-client one, ends the method in the
        /// outer catch, which tracks it with the caller's name.
        /// </summary>
        public static async Task RequestDeviceToken([CallerMemberName] string callingMethod = null)
        {
            string installationId = null;
            string receivedToken = null;

            try
            {
                if (MobileClient == null)
                    throw new NullReferenceException("Azure client not initialized!");

                // Request a deviceToken
                installationId = MobileClient.InstallationId;
                var request = new DeviceTokenRequest
                {
                    DeviceId = Settings.Current.DeviceId,
                    InstallationId = installationId,
                    AppVersion = App.AppVersion.ToString(),
                    DeviceType = Device.RuntimePlatform,
                };

                // tryNumber keeps the number of the last attempt for the report; after three
                // failed attempts it is 3.
                int tryNumber = 0;
                const int maxNumberOfTries = 3;
                MobileServiceInvalidOperationException mobileEx = null;

                for (int i = 0; i < maxNumberOfTries; i++)
                {
                    tryNumber = i + 1;

                    try
                    {
                        receivedToken = await MobileClient.InvokeApiAsync<DeviceTokenRequest, string>("Device/RequestToken", request);

                        // Check if the received deviceToken is valid
                        if (!string.IsNullOrWhiteSpace(receivedToken) && receivedToken.Count(c => c == '.') == 2)
                        {
                            // Token is valid, break the loop
                            mobileEx = null;
                            // Clearing mobileEx means earlier failures go unreported when a later
                            // attempt succeeds. For example, if attempts 1 and 2 throw and attempt
                            // 3 returns a valid token, no error is tracked.
                            break;
                        }
                    }
                    catch (MobileServiceInvalidOperationException mbe)
                    {
                        mobileEx = mbe;
                    }
                }

                // mobileEx holds only the most recent exception, so a failure is reported once,
                // with the attempt count, rather than once per attempt.
                if (mobileEx != null)
                {
                    // Track the error
                    var mobileProperties = new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Error retrieving device token!"))
                    {
                        { "Tries", tryNumber.ToString() },
                        { "InstallationId", installationId ?? "NULL" },
                    };

                    // ExtractError reads the failed response and turns it into a message, status
                    // code, URL and method for the report.
                    var error = await MobileServiceHelper.ExtractError(mobileEx);
                    if (error != null)
                    {
                        mobileProperties.Add("MobileServiceMessage", error.Message ?? string.Empty);
                        mobileProperties.Add("MobileServiceStatusCode", error.StatusCode.ToString());
                        mobileProperties.Add("MobileServiceRequestUrl", error.RequestUrl.ToString());
                        mobileProperties.Add("MobileServiceRequestMethod", error.RequestMethod);
                    }

                    Crashes.TrackError(mobileEx, mobileProperties);
                }


                // Verify received token
                if (string.IsNullOrWhiteSpace(receivedToken) || receivedToken.Count(c => c == '.') != 2)
                {
                    // On failure the user is told, and the stored token and installation id stay
                    // as they were. IsDeviceTokenSetAndValid therefore keeps returning false, and
                    // a later call can try again.
                    await Application.Current.MainPage.DisplayActionSheet("Error", "Unable to requesting the device token, please try again...", null, "Ok");
                    return;
                }

                // Push the new settings
                Settings.Current.DeviceToken = receivedToken;
                // The installation id is saved with the token so that IsDeviceTokenSetAndValid can
                // detect a token issued for a different installation.
                Settings.Current.MobileInstallationId = installationId;
            }
            catch (Exception ex)
            {

                Crashes.TrackError(ex, new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Failed to retrieving device token!"))
                {
                { "InstallationId", installationId ?? "NULL" },
                { "HasToken", (!string.IsNullOrWhiteSpace(receivedToken)).ToString() },
                { "CallingMethod", callingMethod }
                });
            }
        }

        /// <summary>
        /// Registers by type, so the dependency service creates the instances when they are first
        /// requested.
        /// </summary>
        public static void InitializeResourceService()
        {
            DependencyService.Register<ICheckInService, CheckInService>();
            DependencyService.Register<IEmployeeService, EmployeeService>();
        }

        #endregion
    }
}
