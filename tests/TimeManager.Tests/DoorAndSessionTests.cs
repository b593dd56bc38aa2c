/*
 * Each test starts a Backend and a Phone on it, drives the app with text commands that wait for
 * given screen text, and then checks three things: the screen, the phone's stored preferences and
 * files, and the request lines the backend writes to Output. The tests cover door unlocking,
 * logout, sleep and resume, and when a device token is asked again. DataFolderWith and Jwt build a
 * data folder up front, so a phone can start with a state it would not reach through the UI. As
 * part of the PhoneCollection xUnit collection, these tests run one after another with the other
 * classes in it, not in parallel.
 */
using System;
using System.IO;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace TimeManager.Tests
{
    /// <summary>
    /// Door unlock, log out, sleep and resume, and the device token rule, from MainActivity on.
    /// </summary>
    [Collection(nameof(PhoneCollection))]
    public class DoorAndSessionTests
    {
        [Fact]
        public void Door_page_shows_only_the_in_development_text_to_a_plain_user()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);

            // A user who is not a door test user gets only the text page: no registration button,
            // and no request of any kind reaches the door service or its sign-in.
            var screen = phone.Do("tap Deur openen", "ontwikkeling");

            Assert.DoesNotContain("Register device", screen);
            Assert.DoesNotContain("/v1.1/", backend.Output);
            Assert.DoesNotContain("/connect/authorize", backend.Output);
        }

        [Fact]
        public void Door_test_user_signs_in_to_the_door_service_registers_gets_a_mobile_key_and_opens_the_door_through_the_lock()
        {
            using var backend = new Backend();
            // Signing in as a door test user makes the door page open the door service's sign-in
            // in the browser, with the user's address passed as login_hint.
            using var phone = Phone.SignedIn(backend, "app.test.1@customer.example");

            Assert.Contains("[browser] " + backend.Url + "connect/authorize?", phone.Do("tap Deur openen", "[browser] "));
            backend.WaitFor("GET /SaltoKs/PostLogin");
            Assert.Contains("login_hint=app.test.1@customer.example", backend.Output);
            Assert.Contains("GET /connect/authorize", backend.Output);
            // The refresh token is stored only after the sign-in redirect is handled, so this
            // polls instead of reading it once.
            Poll.Until(() => phone.Preference("SecStoragePlugin_Salto-RefreshToken") != null);
            Assert.NotNull(phone.Preference("SecStoragePlugin_Salto-IdToken"));
            // Opening before the device is registered must fail, which shows the key comes from
            // registration.
            Assert.Contains("Status: Unable to open door...", phone.Tap("Open door", "Status: Unable"));
            // Registration disables its own button and then fetches the mobile key.
            phone.Tap("Register device", "Register device (disabled)");
            backend.WaitFor("/mkey 200");
            Assert.Contains("POST /v1.1/me/devices 200", backend.Output);
            Assert.Contains("Status: Door opened...", phone.Tap("Open door", "Status: Door opened"));

            // Leaving disposes the door service; coming back initialises it again on the kept token, registration and key.
            phone.Do("back", "[button] Mijn status");
            phone.Tap("Deur openen", "Register device (disabled)");
            Assert.Contains("Status: Door opened...", phone.Tap("Open door", "Status: Door opened"));
            // A second visit must reuse what was kept: one key fetch and one authorize request in
            // all.
            Assert.Single(Regex.Matches(backend.Output, "/mkey 200"));
            Assert.Single(Regex.Matches(backend.Output, "GET /connect/authorize"));
        }

        [Fact]
        public void Door_sign_in_replaces_an_expired_token_and_a_refused_sign_in_stays_unregistered()
        {
            using var backend = new Backend();
            // user1 is a door test user that the door service's identity provider does not know.
            var folder = DataFolderWith("SecStoragePlugin_Salto-AccessToken", Jwt(DateTimeOffset.UtcNow.AddHours(-1)));
            using var phone = SignIn(new Phone(backend, folder), "user1@customer.example");

            phone.Do("tap Deur openen", "[button] Open door");
            backend.WaitFor("GET /SaltoKs/PostLogin");
            Assert.Contains("error=access_denied", backend.Output);
            phone.Do("tap Register device");
            // Registering with no usable token is refused with 401 and leaves nothing stored.
            backend.WaitFor("POST /v1.1/me/devices 401");

            // Do with an empty command only redraws the screen; the button is still enabled, so
            // registration did not count as done.
            Assert.Contains("[button] Register device\n", phone.Do("", "[button] Open door"));
            Assert.Null(phone.Preference("SecStoragePlugin_Salto-DeviceRegistration"));
            Assert.Null(phone.Preference("SecStoragePlugin_Salto-RefreshToken"));
            Assert.DoesNotContain("/mkey", backend.Output);
        }

        [Fact]
        public void Logging_out_checks_out_unregisters_push_and_clears_the_user_and_his_trips_but_keeps_the_device()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            TripTests.RecordTrip(phone, backend, "52.09", "52.11");
            phone.Tap("Check-In", "[button] Check-Out");
            var deviceId = phone.Preference("DeviceId");
            var pushToken = phone.Preference("PushToken");

            phone.Do("menu", "Afmelden");
            phone.Do("tap Afmelden", "[button] Logout");
            var screen = phone.Do("tap Logout", "[button] Aanmelden");

            Assert.Contains("Geofencing stopped", screen);
            Assert.Contains("POST /api/CheckIn/CheckOut 200", backend.Output);
            Assert.Contains("DELETE /push/installations/", backend.Output);
            // The device id may be rewritten during logout, so this waits until it equals the
            // value from before.
            Poll.Until(() => phone.Preference("DeviceId") == deviceId);
            // The device id is the content of the android_id file, trimmed.
            Assert.Equal(File.ReadAllText(Path.Combine(phone.DataFolder, "android_id")).Trim(), deviceId);
            Assert.Equal(pushToken, phone.Preference("PushToken"));
            Assert.Equal("False", phone.Preference("FirstRun"));
            Assert.Null(phone.Preference("MobileUserName"));
            Assert.Null(phone.Preference("MobileUserToken"));
            Assert.Null(phone.Preference("DeviceToken"));
            // The token cache is emptied to an empty JSON array, not deleted.
            Assert.Equal("[]", File.ReadAllText(Path.Combine(phone.DataFolder, "msal-cache.json")).Trim());

            // Back from the background, the device token cleared by the logout is asked again.
            phone.Do("sleep");
            phone.Do("resume");
            backend.WaitFor("POST /api/Device/RequestToken 200");
            // Two requests in all: one at the first sign-in and one after resume.
            Assert.Equal(2, Regex.Matches(backend.Output, "RequestToken 200").Count);

            // The next user of the phone sees his own trip only.
            phone.Do("type app.test.1@customer.example");
            phone.Do("tap Aanmelden", "Klik om verder te gaan");
            phone.Do("tap Klik om verder te gaan", "[button] Mijn trips");
            TripTests.RecordTrip(phone, backend, "52.11", "52.10");
            phone.Do("tap Mijn overzicht", "[button] Mijn trips");
            phone.Do("tap Mijn trips");
            // The new user's history lists his 1.11 km trip, and not the first user's 2.22 km trip
            // from 52.09 to 52.11.
            Assert.DoesNotContain("| 2.22 km", TripTests.OnScreen(phone, "| 1.11 km | Bestuurder"));
        }

        [Fact]
        public void Sleep_saves_the_running_trip_and_resume_registers_push_again_keeping_a_valid_device_token()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            phone.Do("gps 52.09 5.12");
            phone.Do("tap Mijn trips", "[button] Start Tripmeter");
            phone.Tap("Start Tripmeter", "[button] Stop Tripmeter");
            phone.Do("gps 52.10 5.12");
            phone.Do("gps 52.11 5.12");
            phone.Shown("1.112 km");
            // While the trip runs, the stored distance stays 0 even though 1.112 km is on screen;
            // only sleep writes it.
            Assert.Equal("0", phone.Preference("TripDistance"));

            phone.Do("sleep");
            Poll.Until(() => phone.Preference("TripDistance").StartsWith("1.11"));
            Assert.Equal("True", phone.Preference("IsRecordingTrip"));
            Assert.NotNull(phone.Preference("TripId"));

            // The count is taken first so the poll can wait for exactly one more registration
            // after resume.
            var pushes = Regex.Matches(backend.Output, "PUT /push/installations").Count;
            phone.Do("resume");
            Poll.Until(() => Regex.Matches(backend.Output, "PUT /push/installations").Count == pushes + 1);
            // The token from sign-in is still valid, so resume does not ask for one.
            Assert.Single(Regex.Matches(backend.Output, "RequestToken 200"));
        }

        [Fact]
        public void Start_asks_a_device_token_for_another_installation_or_a_malformed_token_only()
        {
            using var backend = new Backend();
            var installation = Guid.NewGuid().ToString();
            // The stored installation id is a fresh Guid that differs from the installation-id
            // file, so start must ask for a token. The token "a.b.c" has three dot-separated
            // parts.
            var folder = DataFolderWith("MobileInstallationId", Guid.NewGuid().ToString(), "DeviceToken", "a.b.c");
            File.WriteAllText(Path.Combine(folder, "installation-id"), installation);
            // Not a using declaration, because Restart replaces phone; the finally disposes
            // whichever instance is current.
            var phone = new Phone(backend, folder);
            try
            {
                backend.WaitFor("POST /api/Device/RequestToken 200");
                Poll.Until(() => phone.Preference("MobileInstallationId") == installation);

                // Now stored for this installation and well formed: the next start keeps it.
                phone = phone.Restart();
                phone.WaitFor("[button] Ja");
                // Waits long enough for any token request to show up in the log before checking
                // that none came.
                Thread.Sleep(2000);
                Assert.Single(Regex.Matches(backend.Output, "RequestToken 200"));
            }
            finally
            {
                phone.Dispose();
            }

            // The installation now matches, but "a.b" has only two parts, so start asks again and
            // the count reaches 2.
            var twoParts = DataFolderWith("MobileInstallationId", installation, "DeviceToken", "a.b");
            File.WriteAllText(Path.Combine(twoParts, "installation-id"), installation);
            using var second = new Phone(backend, twoParts);
            Poll.Until(() => Regex.Matches(backend.Output, "RequestToken 200").Count == 2);
        }

        /// <summary>A new data folder whose preferences hold the given string keys and values.</summary>
        private static string DataFolderWith(params string[] keysAndValues)
        {
            // The folder holds preferences.json. Each pair becomes an entry such as
            // {"type":"string","value":...}. An odd number of arguments makes keysAndValues[i + 1]
            // throw IndexOutOfRangeException.
            var folder = Directory.CreateTempSubdirectory("timemanager-").FullName;
            var preferences = new JsonObject();
            for (var i = 0; i < keysAndValues.Length; i += 2)
                preferences[keysAndValues[i]] = new JsonObject { ["type"] = "string", ["value"] = keysAndValues[i + 1] };
            File.WriteAllText(Path.Combine(folder, "preferences.json"), preferences.ToJsonString());
            return folder;
        }

        /// <summary>An unsigned bearer JWT for the door test user, expiring at <paramref name="expires"/>.</summary>
        private static string Jwt(DateTimeOffset expires)
        {
            // Base64url without padding: it strips '=' and swaps '+' for '-' and '/' for '_'.
            static string Part(string json) => Convert.ToBase64String(Encoding.UTF8.GetBytes(json)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            // The header says alg none, and the final dot leaves the signature empty. exp is in
            // Unix seconds, so AddHours(-1) gives a token already expired.
            return Part("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." +
                Part($"{{\"upn\":\"app.test.1@customer.example\",\"exp\":{expires.ToUnixTimeSeconds()}}}") + ".";
        }

        /// <summary>
        /// Answers the first-run prompt, signs in with the given address and waits for the user
        /// page; it returns the same phone so a constructor call can be wrapped in it.
        /// </summary>
        private static Phone SignIn(Phone phone, string email)
        {
            phone.WaitFor("[button] Ja");
            phone.Do("tap Ja", "[button] Aanmelden");
            phone.Do("type " + email);
            phone.Do("tap Aanmelden", "Klik om verder te gaan");
            phone.Do("tap Klik om verder te gaan", "[button] Mijn status");
            return phone;
        }
    }
}
