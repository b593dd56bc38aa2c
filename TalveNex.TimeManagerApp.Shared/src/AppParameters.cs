using System;

namespace TalveNex.TimeManagerApp.Shared
{
    /// <summary>
    /// Contains Azure App Service configuration.
    /// </summary>
    public static class AppParameters
    {
        /// <summary>
        /// Used by AppCenter.Start on Android
        /// </summary>
        public const string AppCenter_Android_Key = "APPCENTER_ANDROID_KEY_PLACEHOLDER";

        /// <summary>
        /// Used by AppCenter.Start on iOS.
        /// </summary>
        public const string AppCenter_iOS_Key = "APPCENTER_IOS_KEY_PLACEHOLDER";

        /// <summary>
        /// Used by AppCenter.Start on UWP.
        /// </summary>
        public const string AppCenter_UWP_Key = "APPCENTER_UWP_KEY_PLACEHOLDER";

        /// <summary>
        /// URL of the Azure backend.
        /// </summary>
        public static readonly Uri AzureBackendUrl = new Uri(Environment.GetEnvironmentVariable("TIMEMANAGER_BACKEND_URL") ?? "https://timemanager-backend.example");

        /// <summary>
        /// URL of intervening server.
        /// </summary>
        public const string ResourceUri = "https://timemanager-backend.example/";

        /// <summary>
        /// <see cref="Uri"/> of the OpenID Connect identity provider server, i.e. Azure AD.
        /// </summary>
        /// <remarks>Used only for MSAL authentication.</remarks>
        public static readonly Uri AzureIssuerUrl = new Uri("https://login.microsoftonline.com/00000000-0000-0000-0000-000000000000/");

        /// <summary>
        /// Azure AD Application ID (ADAL) or Client ID (MSAL).
        /// </summary>
        public static readonly Guid AzureAppClientId = new Guid("00000000-0000-0000-0000-000000000001");

        /// <summary>
        /// Azure AD Tenant ID.
        /// </summary>
        /// <remarks>Used only for ADAL authentication.</remarks>
        public static readonly Guid AzureAppTenantId = new Guid("00000000-0000-0000-0000-000000000000");

        /// <summary>
        /// Set to <c>true</c> to enable use of the <see href="https://docs.microsoft.com/en-us/azure/active-directory/develop/msal-android-single-sign-on">ADAL Broker</see>.
        /// </summary>
        /// <seealso href="https://github.com/Azure-Samples/ms-identity-easyauth-xamarin-native">ms-identity-easyauth-xamarin-native</seealso>
        public static readonly bool UseAdalBroker = false;

        /// <summary>
        /// Configures embedded web browser choice.
        /// </summary>
        /// <remarks>
        /// Set to <c>true</c> to use embedded browser (App-in-App WebView); otherwise, default system browser will be used.
        /// </remarks>
        public static readonly bool UseBuiltinBrowser = true;

        /// <summary>
        /// Configure clients for different platforms.
        /// </summary>
        public static Uri AdalRedirectUrl = null;

        /// <summary>
        /// <see cref="Uri"/> of the Azure Easy Auth callback endpoint.
        /// </summary>
        /// <remarks>Sourced from your platform settings files.</remarks>
        public static readonly Uri AzureAppRedirectUrl;

        /// <summary>
        /// <see cref="Uri"/> of the Azure Easy Auth /.auth/me endpoint.
        /// </summary>
        public static readonly Uri AzureAppMeUrl = new Uri(AzureBackendUrl, "/.auth/me");

        /// <summary>
        /// <see cref="Uri"/> of the Azure Easy Auth /.auth/refresh endpoint.
        /// </summary>
        /// <remarks>Used only for AAD authentication refresh.</remarks>
        public static readonly Uri AzureAppRefreshUrl = new Uri(AzureBackendUrl, "/.auth/refresh");

        /// <summary>
        /// <see cref="Uri"/> of the Azure Easy Auth /.auth/logout endpoint.
        /// </summary>
        public static readonly Uri AzureAppLogoutUrl = new Uri(AzureBackendUrl, "/.auth/logout");

        /// <summary>
        /// <see cref="Uri"/> of the Microsoft Graph API.
        /// </summary>
        public static readonly Uri MsGraphBaseUrl = new Uri(Environment.GetEnvironmentVariable("TIMEMANAGER_GRAPH_URL") ?? "https://graph.microsoft.com");

        /// <summary>
        /// <see cref="Uri"/> of users's photo on Microsoft Graph API.
        /// </summary>
        public static readonly Uri MsGraphMePhotoUrl = new Uri(MsGraphBaseUrl, "/beta/me/photo");

        /// <summary>
        /// <see cref="Uri"/> of TMS instance with preferences.
        /// </summary>
        internal static readonly Uri TmsUrl = new Uri("https://tms.customer.example/");

        /// <summary>
        /// Time in hours to cache user information received as result from authentication.
        /// </summary>
        internal static double UserInfoExpiresHours = 4;

        #region Door Service Token Storage Keys
        /// <summary>
        /// These names are keys in token storage; renaming one orphans values already saved under
        /// the old key, so users would have to sign in to the door service again.
        /// </summary>
        public const string SaltoAccessTokenKey = @"Salto-AccessToken";
        public const string SaltoIdTokenKey = @"Salto-IdToken";
        public const string SaltoRefreshTokenKey = @"Salto-RefreshToken";
        /// <summary>
        /// Holds the door-lock mobile key separately from the OAuth tokens, so clearing tokens on
        /// sign-out does not by itself remove the key.
        /// </summary>
        public const string SaltoMobileKeyKey = @"Salto-MobileKey";
        /// <summary>
        /// Kept with the tokens so the device registration survives app restarts alongside them.
        /// </summary>
        public const string SaltoDeviceRegistrationKey = @"Salto-DeviceRegistration";
        #endregion

        /// <summary>
        /// This is a static constructor called automatically before your runtime accesses the first member from your class
        /// </summary>
        static AppParameters()
        {
            // The static constructor runs before the first access to any static member, so
            // AzureAppRedirectUrl and AdalRedirectUrl are set before any caller reads them.
            // Xamarin.Forms must already be initialised, because RuntimePlatform is read here;
            // touching this class earlier would pick a platform from an unset value.
            switch (Xamarin.Forms.Device.RuntimePlatform)
            {
                // Android and iOS share the same Easy Auth callback scheme, so the app's
                // registered URL scheme must match it on both platforms. Only the MSAL redirect
                // differs between them.
                case Xamarin.Forms.Device.Android:
                    // Must match the redirect URL allowed in the backend's Easy Auth settings,
                    // otherwise the login flow cannot finish.
                    AzureAppRedirectUrl = new Uri("com.example.timemanager://easyauth.callback");
                    // The msauth form is package name followed by the signing certificate hash, so
                    // this value must change whenever the package name or signing key changes.
                    AdalRedirectUrl = new System.Uri("msauth://com.example.timemanager/SIGNATURE_HASH_PLACEHOLDER");
                    break;

                case Xamarin.Forms.Device.iOS:
                    AzureAppRedirectUrl = new Uri("com.example.timemanager://easyauth.callback");
                    // On iOS this redirect uses a custom scheme that must also be registered in
                    // the app's Info.plist URL types, or sign-in cannot return to the app.
                    AdalRedirectUrl = new System.Uri("timemanagerapp://com.example.timemanager");
                    break;

                // Every platform other than Android and iOS, including UWP, falls here. The Easy
                // Auth callback is then resolved against AzureBackendUrl, giving the backend host
                // with the path /.auth/login/done.
                default:
                    // Passing an absolute path to new Uri(base, relative) replaces any path on the
                    // base, so a path added to AzureBackendUrl would be dropped here.
                    AzureAppRedirectUrl = new Uri(AzureBackendUrl, "/.auth/login/done");
                    // This is the common native-client redirect for Azure AD, which needs no
                    // app-specific scheme.
                    AdalRedirectUrl = new System.Uri("https://login.microsoftonline.com/common/oauth2/nativeclient");
                    break;
            }
        }

        /// <summary>
        /// Salto KS App settings
        /// </summary>
        public static class DoorService
        {
            /// <summary>
            /// Salto KS Server Base URL for GraphQL datasource
            /// </summary>
            public static readonly Uri DoorServiceBaseUrl = new Uri(Environment.GetEnvironmentVariable("TIMEMANAGER_DOORSERVICE_URL") ?? @"https://clp-accept-user.pelnerel.com");

            /// <summary>
            /// Salto KS Server URL for OpenID Connect grants check and profile fetch.
            /// </summary>
            public static readonly Uri IdentityProviderUrl = new Uri(Environment.GetEnvironmentVariable("TIMEMANAGER_DOORSERVICE_IDP_URL") ?? @"https://clp-accept-identityserver.pelnerel.com");

            /// <summary>
            /// Redirect URL on Intervening Server where browser Salto identity provider will be redirected to for Intervening Server to receive credentials.
            /// </summary>
            /// <value>Intervening server callback URL.</value>
            public static readonly Uri IdentityProviderRedirectUrl = new Uri(Environment.GetEnvironmentVariable("TIMEMANAGER_DOORSERVICE_REDIRECT_URL") ?? @"https://timemanager-backend.example/SaltoKs/PostLogin");

            /// <summary>
            /// Intervening server OAuth2 client identifier provided by Salto KS.
            /// </summary>
            public static readonly string ClientId = "SALTO_CLIENT_ID_PLACEHOLDER";

            /// <summary>
            /// Intervening server OAuth2 client secret provided by Salto KS.
            /// </summary>
            /// <remarks>Keep this value secured on Intervening Server.</remarks>
            public static readonly string ClientSecret = "";

            /// <summary>
            /// Salto KS required scopes.
            /// </summary>
            public static readonly string Scopes = "user_api.full_access profile openid offline_access";
        }
    }
}
