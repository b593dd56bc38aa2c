/*
 * Checks the app's start from launch to the signed-in dashboard, through the console and the
 * backend's request log. Startup asks for the latest version, shows an alert when a newer one
 * exists, requests a device token and stores both. The welcome choice leads either to the
 * not-a-colleague page or to sign-in. Sign-in survives a restart, and a missing email or lost
 * network each stops sign-in with its own alert.
 */
using Xunit;

namespace TimeManager.Tests
{
    /// <summary>
    /// The start, the welcome choice, signing in and the home dashboard, from MainActivity on.
    /// </summary>
    [Collection(nameof(PhoneCollection))]
    public class StartAndSignInTests
    {
        [Fact]
        public void Start_asks_the_version_requests_a_device_token_and_stores_the_version()
        {
            using var backend = new Backend("--latestVersion", "9.9.9.9");
            using var phone = new Phone(backend);

            phone.WaitFor("[alert] Nieuwe versie!");
            Assert.Contains("GET /api/Device/GetLastVersion 200", backend.Output);
            phone.Do("answer Ok");
            backend.WaitFor("POST /api/Device/RequestToken 200");
            // The version is stored only after the alert is answered, so the test polls for it.
            Poll.Until(() => phone.Preference("CurrentVersion") == "\"0.2.107.115\"");
            // The device token must be three dot-separated parts of word characters or dashes.
            Assert.Matches(@"^[\w-]+\.[\w-]+\.[\w-]+$", phone.Preference("DeviceToken"));
        }

        [Fact]
        public void Welcome_no_opens_the_not_a_colleague_page()
        {
            using var backend = new Backend();
            using var phone = new Phone(backend);
            phone.WaitFor("[button] Nee");

            var screen = phone.Do("tap Nee", "[button]");

            Assert.Contains("NoColleague", screen);
        }

        [Fact]
        public void Signing_in_shows_the_introduction_first_then_the_users_dashboard()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);

            var dashboard = phone.Shown("Aanvangwerktijd morgen: 07:30");
            Assert.Contains("Jan de Vries", dashboard);
            Assert.Contains("[button] Check-In", dashboard);
            Assert.Contains("GET /api/Employee 200", backend.Output);
            Assert.Equal("jan.devries@customer.example", phone.Preference("MobileUserName"));

            // The kept data folder lets the restarted app open straight on the dashboard.
            using var again = phone.Restart();
            Assert.Contains("Jan de Vries", again.WaitFor("[button] Check-In"));
        }

        [Fact]
        public void Signing_in_offline_or_without_an_email_fails_with_its_alert()
        {
            using var backend = new Backend();
            using var phone = new Phone(backend);
            phone.WaitFor("[button] Ja");
            phone.Do("tap Ja", "[button] Aanmelden");

            // Tapping Aanmelden with no email typed raises the error alert.
            Assert.Contains("[alert] Fout!", phone.Do("tap Aanmelden", "[alert]"));
            phone.Do("answer Ok");
            phone.Do("type jan.devries@customer.example");
            phone.Do("network off");
            Assert.Contains("[alert] Geen internet", phone.Do("tap Aanmelden", "[alert]"));
            // With the network off, no login request reaches the backend.
            Assert.DoesNotContain("/.auth/login/aad", backend.Output);
        }
    }
}
