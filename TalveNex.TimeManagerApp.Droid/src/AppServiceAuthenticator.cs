/*
 * Handles Android sign-in and sign-out against an Azure Mobile Services client. LoginAsync hands
 * the client the current activity, the provider and a broker redirect URI. That URI is built from
 * the "msauth" scheme, the lower-cased package name and a Base64 digest of the app's signing
 * certificate. LogoutAsync signs the client out first and then clears web view cookies.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

using Android.Content.PM;
using Android.Media;
using Android.Webkit;

using AndroidX.Core.App;

using Microsoft.AppCenter.Crashes;
using Microsoft.WindowsAzure.MobileServices;

using TalveNex.TimeManagerApp.Shared;
using TalveNex.TimeManagerApp.Shared.Interfaces;

namespace TalveNex.TimeManagerApp.Droid.PlatformSpecific
{
    [Android.Runtime.Preserve(AllMembers = true)]
    public class AppServiceAuthenticator : IAppServiceAuthenticator
    {
        private const string RedirectUriScheme = "msauth";

        public AppServiceAuthenticator() { }

        public void ClearCookies()
        {
            try
            {
                // RemoveAllCookies needs API level 21 or higher, so on older devices nothing is
                // cleared.
                if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
                {
                    CookieManager.Instance.RemoveAllCookies(null);
                }
            }
            catch (Exception Exception)
            {
                // Failures are reported rather than thrown, so LogoutAsync still completes after a
                // cookie error.
                Crashes.TrackError(Exception);
            }
        }

        public async Task<MobileServiceUser> LoginAsync(MobileServiceClient client, MobileServiceAuthenticationProvider provider, IDictionary<string, string> extraParameters)
        {
            // The redirect URI is an empty string when the signature lookup failed.
            return await client.LoginAsync(Xamarin.Essentials.Platform.CurrentActivity, provider, GetRedirectUriForBroker(), extraParameters);
        }

        public async Task LogoutAsync(IMobileServiceClient client)
        {
            await client.LogoutAsync();
            // Runs only after client.LogoutAsync finishes; if that call throws, cookies are left
            // in place.
            ClearCookies();
        }

        public static string GetRedirectUriForBroker()
        {
            var packageName = Android.App.Application.Context.PackageName;
            var currentSignature = GetCurrentSignatureForPackage(packageName);
            if (!string.IsNullOrEmpty(currentSignature))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}://{1}/{2}",
                    RedirectUriScheme,
                    packageName.ToLowerInvariant(),
                    currentSignature);
            }

            // Reached when GetCurrentSignatureForPackage returned null or an empty string.
            return string.Empty;
        }

        static string GetCurrentSignatureForPackage(string packageName)
        {
            try
            {
                var packageInfo = Android.App.Application.Context.PackageManager.GetPackageInfo(packageName, PackageInfoFlags.Signatures);
                Android.Content.PM.Signature signature = null;

#pragma warning disable CS0618 // Type or member is obsolete
                // Before Android P, or when SigningInfo is missing, the older Signatures array is
                // read. Otherwise the APK content signers are used. In both cases only the first
                // signer counts.
                if (Android.OS.Build.VERSION.SdkInt < Android.OS.BuildVersionCodes.P || packageInfo.SigningInfo == null)
                {
                    signature = packageInfo.Signatures[0];
                }
                else
                {
                    signature = packageInfo.SigningInfo.GetApkContentsSigners()[0];
                }
#pragma warning restore CS0618 // Type or member is obsolete

                // The Java "SHA" digest name selects SHA-1, so the result is 20 bytes, or 28
                // Base64 characters.
                var digest = Java.Security.MessageDigest.GetInstance("SHA");
                digest.Update(signature.ToByteArray());

                return Convert.ToBase64String(digest.Digest(), Base64FormattingOptions.None);
            }
            catch (Exception)
            {
            }

            // Every exception above is swallowed and ends here, which turns the redirect URI into
            // an empty string.
            return null;
        }
    }
}
