/*
 * Drives the app through its console, one page at a time from the welcome, user and menu pages,
 * and checks what each page prints and which requests the backend logs. Each test starts its own
 * Backend and Phone. Phone.SignedIn is used wherever sign-in is not itself under test. Each Do or
 * Tap marks the output before sending its command and then waits for a marker text, so a returned
 * screen holds only what followed that command. State the app writes after showing a page is read
 * from the preferences file with Poll.Until.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace TimeManager.Tests
{
    /// <summary>
    /// The pages a user reaches from the welcome, user and menu pages.
    /// </summary>
    [Collection(nameof(PhoneCollection))]
    public class PagesTests
    {
        [Fact]
        public void Not_a_colleague_links_open_their_uris()
        {
            // The `using var` declarations dispose in reverse order, so the phone stops before the
            // backend it talks to.
            using var backend = new Backend();
            using var phone = new Phone(backend);
            phone.WaitFor("[button] Nee");
            phone.Do("tap Nee", "[button] Bekijk onze offertes");

            // Each tap waits for the first "[browser]" line after its own mark, so each Contains
            // sees only the URI that this tap opened.
            Assert.Contains("[browser] https://www.company.example/werken-bij/vacatures", phone.Do("tap Bekijk onze offertes", "[browser]"));
            Assert.Contains("[browser] tel:+31123456789", phone.Do("tap 0123 - 45 67 89", "[browser]"));
            Assert.Contains("[browser] https://nl.linkedin.com/company/example-company", phone.Do("tap LinkedIn", "[browser]"));
        }

        [Fact]
        public void Introduction_items_open_their_explanation_and_continue_opens_the_user_page()
        {
            using var backend = new Backend();
            using var phone = new Phone(backend);
            // Sign-in is done by hand here because Phone.SignedIn also taps past the introduction
            // page that this test needs.
            phone.WaitFor("[button] Ja");
            phone.Do("tap Ja", "[button] Aanmelden");
            phone.Do("type jan.devries@customer.example");
            phone.Do("tap Aanmelden", "Klik om verder te gaan");

            // "Je rooster." is the wait marker, so the explanation page has finished printing
            // before the check.
            Assert.Contains("Onder mijn profiel kan je persoonlijke gegevens terugvinden.", phone.Do("tap Mijn gegevens", "Je rooster."));
            var welcome = phone.Do("back", "[button] Klik om verder te gaan");
            // The match runs only over what was printed after "back", so the item must appear
            // exactly once on the reprinted introduction.
            Assert.Single(Regex.Matches(welcome, @"\[item\] Sleutel Systeem"));
            Assert.Contains("[button] Mijn status", phone.Do("tap Klik om verder te gaan", "[button] Deur openen"));
        }

        [Fact]
        public void My_status_shows_the_time_since_check_in_and_checks_in_and_out()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            var status = phone.Do("tap Mijn status", "[button] Check-In");
            Assert.Contains("Geregistreerd als:", status);
            Assert.Matches(@"Aantal afgelegde km's:\n\S+ km", status);

            // Gives the phone a position before it checks in.
            phone.Do("gps 52.0907 5.1214");
            // Tap asks the console to wait because the button change happens on the same page.
            phone.Tap("Check-In", "[button] Check-Out");
            backend.WaitFor("POST /api/CheckIn/Create 200");
            // After 2.5 s, the elapsed timer must read at least two seconds.
            Thread.Sleep(2500);
            // The empty command sets a new mark, so the timer text matched comes from after the
            // sleep; the pattern pins hours and minutes to 00 and captures the seconds.
            var seconds = Regex.Match(phone.Do("", "[button] Check-Out"), @"Tijd sinds laatste check-in\n00:00\n(\d\d)");
            // For example, a check-in at 10:00:00.0 read at 10:00:02.6 gives "00:00\n02"; 59 is
            // the top because the minutes are pinned to 00.
            Assert.InRange(int.Parse(seconds.Groups[1].Value), 2, 59);

            phone.Tap("Check-Out", "[button] Check-In");
            backend.WaitFor("POST /api/CheckIn/CheckOut 200");
        }

        [Fact]
        public void Check_in_history_puts_each_check_in_of_a_day_in_its_own_week_row()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            phone.Do("tap Mijn overzicht", "[button] Check In/Out");
            phone.Do("tap Check In/Out", "[grid]");
            // The backend log line with "$top=50" shows the history request was answered; the next
            // wait then reads the grid printed after it.
            backend.WaitFor("$top=50 200");
            phone.Do("", "[grid]");
            // The short pause gives any late rows time to print, so the "no rows" check for a new
            // user does not pass too early.
            Thread.Sleep(300);
            Assert.DoesNotContain("[row]", phone.Recent);
            phone.Do("back", "[button] Check In/Out");
            phone.Do("back", "[button] Mijn status");

            phone.Do("gps 52.0907 5.1214");
            // Three check-ins and two check-outs in turn; each tap waits until the button flips
            // before the next tap is sent.
            foreach (var step in new[] { "Check-In", "Check-Out", "Check-In", "Check-Out", "Check-In" })
                phone.Tap(step, step == "Check-In" ? "[button] Check-Out" : "[button] Check-In");
            phone.Do("tap Mijn overzicht", "[button] Check In/Out");
            phone.Do("tap Check In/Out", "[grid]");
            phone.Shown("[row]");
            // Rows can print one by one, so the test polls until three are shown. It then pauses
            // so that any extra row would appear and fail the exact count.
            Poll.Until(() => Regex.Matches(phone.Recent, @"\[row\]").Count >= 3);
            Thread.Sleep(300);

            var rows = Regex.Matches(phone.Recent, @"\[row\] (.*)");
            Assert.Equal(3, rows.Count);
            // Maps DayOfWeek (Sunday 0 to Saturday 6) onto cell columns Monday 1 to Sunday 7, with
            // column 0 holding the week label. Wednesday 3 gives (3+6)%7+1 = 3, and Sunday 0 gives
            // 6+1 = 7.
            var day = ((int)DateTime.Now.DayOfWeek + 6) % 7 + 1;
            var cells = new string[3][];
            for (var i = 0; i < 3; i++)
                cells[i] = rows[i].Groups[1].Value.Split('|');
            Assert.All(cells, row => Assert.Equal(cells[0][0], row[0]));
            Assert.Matches(@"^Week \d+\s*$", cells[0][0]);
            // The first row holds a single time, which is the still-open check-in. The other two
            // rows each hold an in and an out time.
            Assert.Matches(@"^\s*\d\d:\d\d\s*$", cells[0][day]);
            Assert.Matches(@"^\s*\d\d:\d\d \d\d:\d\d\s*$", cells[1][day]);
            Assert.Matches(@"^\s*\d\d:\d\d \d\d:\d\d\s*$", cells[2][day]);
        }

        [Fact]
        public void Schedule_overview_shows_its_page()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            phone.Do("tap Mijn overzicht", "[button] Mijn Rooster");

            // The wait uses a text further down the page, so the whole page has printed before the
            // heading is checked.
            var screen = phone.Do("tap Mijn Rooster", "Jan de Vries");

            Assert.Contains("== Mijn rooster overzicht ==", screen);
        }

        [Fact]
        public void Profile_shows_the_user_with_the_photo_fetched_with_a_bearer_token()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);

            var profile = phone.Tap("image", "Leidinggevende: Petra Jansen");

            Assert.Contains("== Mijn profiel ==", profile);
            Assert.Contains("Functie: Monteur buitendienst", profile);
            // The backend log confirms that the profile photo was requested at size 240x240 and
            // served.
            backend.WaitFor("GET /beta/users/jan.devries@customer.example/photo/$value?size=240x240 200");
        }

        [Fact]
        public void Profile_of_a_user_without_photo_falls_back_to_the_placeholder_without_an_error()
        {
            using var backend = new Backend();
            // This user's photo request gets a 404 from the backend, as the next wait shows.
            using var phone = Phone.SignedIn(backend, "app.test.1@customer.example");

            phone.Tap("image", "Functie: Testgebruiker deur openen");
            backend.WaitFor("GET /beta/users/app.test.1@customer.example/photo/$value?size=240x240 404");
            // Waits for a later field, so the page has finished printing after the 404.
            phone.Do("", "Type verloning:");

            // Output spans the whole run, so no line anywhere may mention the profile image.
            Assert.DoesNotContain("profile image", phone.Output);
        }

        [Fact]
        public void Requests_clothing_says_it_is_in_development()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            phone.Do("tap Mijn aanvragen", "[button] Mijn kleding");

            Assert.Contains("Deze functie is nog in ontwikkeling", phone.Do("tap Mijn kleding", "ontwikkeling"));
        }

        [Fact]
        public void Settings_keep_start_tripmeter_after_a_restart_and_the_overtime_choice_is_one_of_two()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            phone.Do("menu", "[item] Instellingen");
            Assert.Contains("[switch] Start tripmeter bij checkin: off", phone.Do("tap Instellingen", "Start tripmeter bij checkin"));

            phone.Do("tap Start tripmeter", "Start tripmeter bij checkin: on");
            phone.Do("tap Uitbetalen", "Uitbetalen: on");
            // Choosing Tijd voor Tijd turns Uitbetalen off, so only one overtime choice is on at a
            // time.
            Assert.Contains("[switch] Uitbetalen: off", phone.Do("tap Tijd voor Tijd", "Start tripmeter bij checkin"));
            // The preference is written after the switch shows. The test therefore polls the file,
            // comparing without regard to case.
            Poll.Until(() => string.Equals(phone.Preference("StartTripMeter"), "true", StringComparison.OrdinalIgnoreCase));

            // Restart keeps the data folder, so the new phone starts with the same preferences and
            // sign-in.
            using var again = phone.Restart();
            again.WaitFor("[button] Check-In");
            again.Do("menu", "[item] Instellingen");
            var settings = again.Do("tap Instellingen", "Start tripmeter bij checkin");
            Assert.Contains("[switch] Start tripmeter bij checkin: on", settings);
            Assert.Contains("[switch] Tijd voor Tijd: off", settings);
        }

        [Fact]
        public void About_shows_version_user_installation_and_device_id_culture_and_time_zone()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            phone.Do("menu", "[item] Over Selvazo werkt");

            var about = phone.Do("tap Over Selvazo werkt", "Offset:");

            Assert.Contains("App versie: v0.2.107.115", about);
            Assert.Matches(@"Ingelogd met:\s+jan\.devries@customer\.example", about);
            var installation = phone.Preference("MobileInstallationId");
            var device = phone.Preference("DeviceId");
            Assert.NotEmpty(installation);
            Assert.NotEmpty(device);
            // Each ID is followed by "\n", so a longer ID that merely starts with the stored one
            // would not pass.
            Assert.Contains($"Installatie ID: {installation}\n", about);
            Assert.Contains($"Apparaat ID: {device}\n", about);
            Assert.Matches(@"Taal instelling: \S", about);
            // The "c" format gives the base offset without daylight saving; for example, UTC+1
            // prints "01:00:00".
            Assert.Contains("Offset: " + TimeZoneInfo.Local.BaseUtcOffset.ToString("c", CultureInfo.InvariantCulture), about);
        }
    }
}
