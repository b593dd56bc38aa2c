/*
 * Starts App Center crash reporting and analytics once, and wires the crash-report callbacks to
 * log through AppCenterLog. It also builds string dictionaries of event properties for App Center
 * calls. The builders take the caller's method, file and line from compiler-filled caller-info
 * parameters, so callers normally pass only the leading arguments. InitializeViewModelProperties
 * and InitializeAuthenticationResultProperties build on InitializeProperties by adding keys to its
 * result. Each builder returns a new dictionary, so callers may add their own entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Identity.Client;
using Microsoft.WindowsAzure.MobileServices;

using Xamarin.Forms;

using TalveNex.TimeManagerApp.Shared.Views;
using TalveNex.TimeManagerApp.Shared.ViewModels;

namespace TalveNex.TimeManagerApp.Shared.Helpers
{
    internal static class AppCenterHelper
    {
        #region Private Constants

        private const string InstallationIdKey = "InstallationId";
        private const string DeviceIdKey = "DeviceId";
        private const string UserIdKey = "UserId";
        private const string UserNameKey = "UserName";
        private const string AppCenterSecret = "ios={ios-app-secret};android={android-app-secret};uwp={uwp-app-secret}";

        #endregion

        public const string LogTag = "AppCenterXamarinPuppet";

        #region Public Methods

        /// <summary>
        /// The AppCenter.Configured check makes repeated calls harmless; the SDK is started and the
        /// callbacks are attached only the first time.
        /// </summary>
        public static void InitializeAppCenter()
        {
            // Intialize AppCenter if it has not yet been done
            if (!AppCenter.Configured)
            {
                // Only the Crashes and Analytics services are started, using the per-platform
                // secret string held in the constant.
                AppCenter.Start(AppCenterSecret, typeof(Crashes), typeof(Analytics));
                AppCenter.LogLevel = LogLevel.Debug;

                // Returning false sends crash reports without first asking the user for
                // confirmation.
                Crashes.ShouldAwaitUserConfirmation = () => false;

                // ShouldProcess always returns true, so every report is processed; the callback
                // only adds a log line.
                Crashes.ShouldProcessErrorReport = (ErrorReport report) => ShouldProcess(report);

                Crashes.FailedToSendErrorReport += FailedToSendErrorReport;
            }
        }

        /// <summary>
        /// Logs the report's stack trace when it has one, otherwise the Android thread name. For an
        /// attached exception it only notes that one exists and does not log its content.
        /// </summary>
        private static void FailedToSendErrorReport(object sender, FailedToSendErrorReportEventArgs e)
        {
            AppCenterLog.Info(LogTag, "Failed to send error report");
            var report = e.Report;

            if (report.StackTrace != null)
            {
                AppCenterLog.Info(LogTag, report.StackTrace);
            }
            else if (report.AndroidDetails != null)
            {
                AppCenterLog.Info(LogTag, report.AndroidDetails.ThreadName);
            }

            if (e.Exception != null)
            {
                AppCenterLog.Info(LogTag, "There is an exception associated with the failure");
            }
        }

        private static bool ShouldProcess(ErrorReport report)
        {
            AppCenterLog.Info(LogTag, "Determining whether to process error report");

            return true;
        }

        public static IDictionary<string, string> InitializeProperties(bool skipUsername = false, [CallerMemberName] string callingMethod = null, [CallerFilePath] string callingFile = null, [CallerLineNumber] int sourceLineNumber = 0)
        {
            var properties = new Dictionary<string, string>
            {
                { "Method", callingMethod },
                { "Caller", callingFile },
                { "CallerLine", sourceLineNumber.ToString() },
            };

            return properties;
        }


        /// <summary>
        /// FromPage is the type name of the page shown in the current navigation page, or null when
        /// there is no navigation page or current page; ToPage is the target type's name.
        /// </summary>
        public static IDictionary<string, string> InitializeProperties(MainPage page, Type targetPageType, [CallerMemberName] string callingMethod = null, [CallerFilePath] string callingFile = null, [CallerLineNumber] int sourceLineNumber = 0)
        {
            var properties = new Dictionary<string, string>
            {
                { "FromPage", page.CurrentNavigationPage?.CurrentPage?.GetType().Name },
                { "ToPage", targetPageType.Name },
            };


            return properties;
        }

        /// <summary>
        /// Produces the same three caller keys as InitializeProperties, plus the given message
        /// under ErrorMessage.
        /// </summary>
        public static IDictionary<string, string> InitPropertiesWithErrorMessage(string message, bool skipUsername = false, [CallerMemberName] string callingMethod = null, [CallerFilePath] string callingFile = null, [CallerLineNumber] int sourceLineNumber = 0)
        {
            var properties = new Dictionary<string, string>
            {
                { "Method", callingMethod },
                { "Caller", callingFile },
                { "CallerLine", sourceLineNumber.ToString() },
                { "ErrorMessage", message }
            };


            return properties;
        }

        /// <summary>
        /// Throws ArgumentNullException for a null view model before building anything, then adds
        /// the view model's full type name under ViewModel.
        /// </summary>
        public static IDictionary<string, string> InitializeViewModelProperties(BaseViewModel viewModel, bool skipUsername = false, [CallerMemberName] string callingMethod = null, [CallerFilePath] string callingFile = null, [CallerLineNumber] int sourceLineNumber = 0)
        {
            if (viewModel == null)
                throw new ArgumentNullException(nameof(viewModel));

            var properties = InitializeProperties(skipUsername, callingMethod, callingFile, sourceLineNumber);
            properties.Add("ViewModel", viewModel.GetType().FullName);

            return properties;
        }

        /// <summary>
        /// Copies the view-model properties into a new dictionary and then adds token metadata.
        /// Only the lengths of the access and ID tokens are recorded, not the tokens themselves,
        /// and a null token gives a null value. Dictionary.Add throws on a duplicate key, so these
        /// keys must stay distinct from the caller keys.
        /// </summary>
        public static IDictionary<string, string> InitializeAuthenticationResultProperties(AuthenticationResult authResult, BaseViewModel viewModel, bool skipUsername = false, [CallerMemberName] string callingMethod = null, [CallerFilePath] string callingFile = null, [CallerLineNumber] int sourceLineNumber = 0)
        {
            if (authResult == null)
                throw new ArgumentNullException(nameof(authResult));

            var properties = new Dictionary<string, string>(InitializeViewModelProperties(viewModel, skipUsername, callingMethod, callingFile, sourceLineNumber));

            properties.Add("Ar-AccessToken-Length", authResult.AccessToken?.Length.ToString());
            properties.Add("Ar-AccessTokenSource", authResult.AuthenticationResultMetadata.TokenSource.ToString());
            properties.Add("Ar-Authority", authResult.TenantId);
            properties.Add("Ar-IdTokenLength", authResult.IdToken?.Length.ToString());
            properties.Add("Ar-TenantId", authResult.TenantId);
            properties.Add("Ar-ExpiresOn", authResult.ExpiresOn.ToString());
            properties.Add("Ar-ExtendedLifeTimeToken", authResult.IsExtendedLifeTimeToken.ToString());
            properties.Add("Ar-ExtendedLifeTime", authResult.ExtendedExpiresOn.ToString());

            return properties;
        }

        public static void TrackMobileServiceException(MobileServiceInvalidOperationException mobileEx)
        {

        }
        #endregion
    }
}
