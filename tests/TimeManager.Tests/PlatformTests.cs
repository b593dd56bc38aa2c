using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Webkit;
using Microsoft.WindowsAzure.MobileServices;
using TalveNex.TimeManagerApp.Droid.PlatformSpecific;
using TalveNex.TimeManagerApp.Shared.Extensions;
using TalveNex.Toolkit.Base.Helpers;
using Xunit;

namespace TimeManager.Tests
{
    /// <summary>
    /// The binding examples, the Android platform services where the phone can't reach them, and the
    /// user token expiry rule, in-process on the Android stand-in (its data folder is a folder of this run).
    /// </summary>
    [Collection(nameof(PhoneCollection))]
    public class PlatformTests
    {
        /// <summary>
        /// Runs once before the class's first test; the folder it points the app at is deleted when
        /// the process exits.
        /// </summary>
        static PlatformTests()
        {
            var folder = Directory.CreateTempSubdirectory("timemanager-platform-").FullName;
            Environment.SetEnvironmentVariable("TIMEMANAGER_DATA_DIR", folder);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Directory.Delete(folder, true);
            Xamarin.Essentials.Platform.Init(new Android.App.Activity(), null);
        }

        [Fact]
        public void Binding_examples_call_through_the_stand_in_jni_and_the_java_side_stand_ins_answer()
        {
            var folder = Directory.CreateTempSubdirectory("timemanager-bindings-").FullName;
            // The configuration name is the parent folder of the build output, e.g. Debug for
            // bin/Debug/net10.0.
            var configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent.Name;
            var info = new ProcessStartInfo("dotnet", $"\"{Path.Combine(Program.Root, "examples", "Bindings", "bin", configuration, "net10.0", "Bindings.dll")}\"")
            {
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            info.Environment["TIMEMANAGER_DATA_DIR"] = folder;
            string output;
            using (var example = Process.Start(info))
            {
                // All output is read before WaitForExit, so a full pipe cannot block the child
                // process.
                output = example.StandardOutput.ReadToEnd();
                example.WaitForExit();
            }
            Directory.Delete(folder, true);

            Assert.Contains("java call: com/galtatec/justinmobile/sdk/common/LockOpeningParams$Builder.<init>.()V", output);
            Assert.Contains("java call: com/galvivo/sdk/utils/ConvertionUtils.toHex.([B)Ljava/lang/String;", output);
            Assert.Contains("java call: com/galvivo/crypto/TelrorenKeyPair.generateRecommended.()Lcom/galvivo/crypto/TelrorenKeyPair;", output);
            // No output line may report that something was raised.
            Assert.DoesNotContain(output.Split('\n'), line => line.Contains("raised"));
            Assert.Contains("Calteto.JustInMobile.SDK: new LockOpeningParams.Builder().SetOpeningMode(1).Build() returned opening mode 1\n", output);
            Assert.Contains("GalviVo.SDK.Droid: ConvertionUtils.ToHex({ 0xCA, 0xFE }) returned \"cafe\"", output);
            Assert.Contains("keyPair.PublicKey() returned 91 bytes", output);
            Assert.Contains("TelrorenKeyPair.IsKeyPairMatch(its public key, its private key) returned true", output);
            Assert.Contains("TelrorenKeyPair.IsKeyPairMatch(a second pair's public key, its private key) returned false", output);
            Assert.Contains("PelneRel.SDK.Droid: ClaySDK.PublicKey returned \"MIIB", output);
            // The two callbacks must come on consecutive lines in this order.
            Assert.Contains("  callback: OnPeripheralFound\n  callback: OnSuccess", output);
            Assert.Contains("  callback: OnFailure ErrorCode 5: INVALID_MKEY_ERROR", output);
        }

        [Fact]
        public async Task AppServiceAuthenticator_signs_in_server_flow_through_the_sign_in_service_and_logout_clears_cookies()
        {
            using var backend = new Backend();
            var client = new MobileServiceClient(new Uri(backend.Url));
            var authenticator = new AppServiceAuthenticator();

            var user = await authenticator.LoginAsync(client, MobileServiceAuthenticationProvider.WindowsAzureActiveDirectory,
                new Dictionary<string, string> { ["login_hint"] = "jan.devries@customer.example" });

            // LoginAsync returns the same user object that it sets as the client's CurrentUser.
            Assert.Same(user, client.CurrentUser);
            Assert.False(user.IsTokenExpired());
            Assert.Contains("POST /.auth/login/aad 200", backend.WaitFor("/.auth/login/aad"));
            // 27 base64 characters plus "=" make 28, which encodes 20 bytes.
            Assert.Matches(@"^msauth://[a-z0-9._]+/[A-Za-z0-9+/]{27}=$", AppServiceAuthenticator.GetRedirectUriForBroker());

            // A session cookie is set for the backend URL so the test can see that logout clears
            // it.
            CookieManager.Instance.SetCookie(backend.Url, "AppServiceAuthSession=1");
            await authenticator.LogoutAsync(client);
            Assert.Null(client.CurrentUser);
            Assert.Null(CookieManager.Instance.GetCookie(backend.Url));
        }

        [Fact]
        public void Local_notifications_take_ids_from_1000_refuse_an_active_id_and_cancel_only_active_ones()
        {
            var service = new LocalNotificationService();
            service.InitializeNotifications();

            // Id 5 was asked for, but the notification is shown as 1000, because ids are taken
            // from 1000 on.
            Assert.True(service.CreateNotification(5, "Check-in", "Uitgesteld"));
            Assert.Contains(NotificationManager.Shown, n => n.Id == 1000);
            // 1000 is now active, so a second notification with that id is refused.
            Assert.False(service.CreateNotification(1000, "Check-in", "Nogmaals"));
            // Id 5 was never active, so cancelling it returns false.
            Assert.False(service.CancelNotification(5));
            Assert.True(service.CancelNotification(1000));
            Assert.DoesNotContain(NotificationManager.Shown, n => n.Id == 1000);
        }

        [Fact]
        public void DeviceAppIdService_gives_the_phones_android_id_or_a_new_random_id()
        {
            var service = new DeviceAppIdService();

            // With true, the Android id is returned between the given prefix and suffix.
            Assert.Equal("p-" + service.Id + "-s", service.GenerateAppId(true, "p-", "-s"));
            Assert.False(string.IsNullOrWhiteSpace(service.Id));
            var random = service.GenerateAppId(false);
            Assert.Matches("^[0-9a-f]{32}$", random);
            // Two random ids in a row must differ.
            Assert.NotEqual(random, service.GenerateAppId(false));
        }

        [Fact]
        public void User_token_expiry_is_the_jwt_exp_and_a_token_without_one_counts_as_expired()
        {
            var expires = DateTimeOffset.UtcNow.AddHours(1);
            var live = User($"{{\"exp\":{expires.ToUnixTimeSeconds()}}}");

            // exp holds whole Unix seconds, so the expected time is truncated to seconds in the
            // same way.
            Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(expires.ToUnixTimeSeconds()).UtcDateTime, live.TokenExpiresAt());
            Assert.False(live.IsTokenExpired());
            Assert.False(new MobileServiceClient(new Uri("http://127.0.0.1/")) { CurrentUser = live }.IsTokenExpired());
            // An exp one second in the past already counts as expired.
            Assert.True(User($"{{\"exp\":{DateTimeOffset.UtcNow.AddSeconds(-1).ToUnixTimeSeconds()}}}").IsTokenExpired());
            Assert.True(User("{\"sub\":\"sid:1\"}").IsTokenExpired());
            // A token that cannot be read gives EpochTime as its expiry.
            Assert.Equal(JwtTokenHelper.EpochTime, new MobileServiceUser("sid:1") { MobileServiceAuthenticationToken = "not-a-jwt" }.TokenExpiresAt());
            // A client without a CurrentUser throws rather than answering.
            Assert.Throws<ArgumentNullException>(() => new MobileServiceClient(new Uri("http://127.0.0.1/")).IsTokenExpired());
        }

        private static MobileServiceUser User(string payload)
        {
            // Base64url without padding; for example "{}" gives "e30=", which becomes "e30".
            static string Part(string json) => Convert.ToBase64String(Encoding.UTF8.GetBytes(json)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            // Joins header, payload and signature with dots, as a JWT has them; the tests vary
            // only the payload.
            return new MobileServiceUser("sid:1") { MobileServiceAuthenticationToken = Part("{\"alg\":\"HS256\"}") + "." + Part(payload) + ".c2ln" };
        }
    }
}
