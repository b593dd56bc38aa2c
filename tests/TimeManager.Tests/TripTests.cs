/*
 * These tests record trips on a phone by sending gps fixes, starting trips from the trip meter, a
 * check-in or a TripLog file placed in the phone's Documents folder. They then check the distances
 * on screen and in the history, and count the requests that reached the backend. RecordTrip and
 * OnScreen are internal so that DoorAndSessionTests reuses them. Count matches a request line
 * literally in Backend.Output. Counts are often taken before an action so the test can wait for
 * new lines only.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace TimeManager.Tests
{
    /// <summary>
    /// Trip meter, trip history, diagnostics, and the LocationService rules they rest on, from
    /// MainActivity on. Fixes lie 0.01 degree of latitude apart: 1.112 km each.
    /// </summary>
    [Collection(nameof(PhoneCollection))]
    public class TripTests
    {
        [Fact]
        public void Trip_meter_started_via_TMS_records_the_fixes_skips_a_jump_over_6_4_km_and_pushes_the_trip()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            phone.Do("gps 52.00 5.0");
            phone.Do("tap Mijn trips", "[button] Start via TMS");

            // Starting via TMS opens the TMS page in the browser and also starts the meter, which
            // creates the trip on the backend at once.
            Assert.Contains("[browser] https://tms.customer.example/", phone.Do("tap Start via TMS", "[browser]"));
            phone.Shown("[button] Stop Tripmeter");
            backend.WaitFor("POST /tables/UserTripItem 201");
            // The first fix of a run adds no distance; each later one adds its leg.
            phone.Do("gps 52.01 5.0");
            phone.Do("gps 52.02 5.0");
            phone.Do("gps 52.03 5.0");
            // At 52.03: 52.01 is the first fix (0 km), and 52.02 and 52.03 add 1.112 km each,
            // giving 2.224 km.
            OnScreen(phone, "2.224 km");
            // 52.00 is about 108 km from 52.03, far over the 6.4 km limit.
            phone.Do("gps 53.00 5.0");
            phone.Tap("Stop Tripmeter", "[button] Start Tripmeter");

            backend.WaitFor("PATCH /tables/UserTripItem/");
            // The start position and three fixes; the jump is neither counted nor stored.
            Assert.Equal(4, Count(backend, "POST /tables/TripPositionItem 201"));
        }

        [Fact]
        public void With_the_setting_on_a_check_in_starts_the_trip_meter_at_0_km_and_the_check_out_finishes_the_trip()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            phone.Do("menu", "Instellingen");
            phone.Do("tap Instellingen", "Start tripmeter bij checkin: off");
            phone.Do("tap Start tripmeter bij checkin", "Start tripmeter bij checkin: on");
            phone.Do("back", "[button] Check-In");
            phone.Do("gps 52.00 5.0");

            phone.Tap("Check-In", "[button] Check-Out");
            backend.WaitFor("POST /tables/UserTripItem 201");
            phone.Do("gps 52.01 5.0");
            phone.Do("gps 52.02 5.0");
            phone.Do("tap Mijn trips", "[button] Stop Tripmeter");
            // Check-in at 52.00, then first fix 52.01 (0 km) and fix 52.02 (+1.112 km).
            phone.Shown("1.112 km");
            phone.Do("back", "[button] Check-Out");
            phone.Tap("Check-Out", "[button] Check-In");

            backend.WaitFor("PATCH /tables/UserTripItem/");
            // Three positions: the check-in position, 52.01 and 52.02.
            Assert.Equal(3, Count(backend, "POST /tables/TripPositionItem 201"));
        }

        [Fact]
        public void A_trip_recorded_on_one_phone_shows_in_the_history_of_a_second_phone_of_the_same_user()
        {
            using var backend = new Backend();
            using var first = Phone.SignedIn(backend);
            RecordTrip(first, backend, "52.00", "52.01", "52.02");
            using var second = Phone.SignedIn(backend);
            second.Do("tap Mijn overzicht", "[button] Mijn trips");

            second.Do("tap Mijn trips");
            // The history shows 2.22 km for 52.00 to 52.02, a leg more than the meter reads for
            // the same fixes.
            OnScreen(second, "| 2.22 km | Bestuurder");
            RecordTrip(first, backend, "52.00", "52.01", "52.02", "52.03");
            second.Do("back", "[button] Mijn trips");
            second.Do("tap Mijn trips");

            // Going back and opening the list again fetches it anew, and the newer 3.34 km trip is
            // added.
            OnScreen(second, "| 3.34 km | Bestuurder", "| 2.22 km | Bestuurder");
            // The second fetch asks only for trips updated since a given time.
            Assert.Contains("GET /tables/UserTripItem?$filter=(updatedAt ge datetimeoffset'", backend.Output);
        }

        [Fact]
        public void Diagnostics_list_the_settings_upload_trip_logs_and_push_and_pull_trips()
        {
            using var backend = new Backend();
            var documents = Directory.CreateDirectory(Path.Combine(Directory.CreateTempSubdirectory("timemanager-").FullName, "Documents")).FullName;
            File.WriteAllText(Path.Combine(documents, "TripLog-1.json"), "{ not a trip");
            // HOME points at the folder that holds Documents, so the app finds the TripLog files
            // there.
            using var phone = SignIn(new Phone(backend, Path.GetDirectoryName(documents), new Dictionary<string, string> { ["HOME"] = Path.GetDirectoryName(documents) }));

            var debug = Menu(phone, "Debug", "[item] MobileUserName - jan.devries@customer.example");
            // The debug list shows the user name but not the user token.
            Assert.DoesNotContain("MobileUserToken", debug);
            Menu(phone, "Debug tripdata", "TripLog-1.json");
            // An unreadable file is reported, and nothing is sent.
            phone.Do("tap Process files", "UnableToLoadTripFile");
            File.Delete(Path.Combine(documents, "TripLog-1.json"));
            File.WriteAllText(Path.Combine(documents, "TripLog-2.json"), TripLog(2.5, 10, 10));
            phone.Do("tap Process files");
            // The file has two points, 52.00 and 52.05, so two positions and one trip.
            Poll.Until(() => Count(backend, "POST /tables/TripPositionItem 201") == 2);
            Assert.Equal(1, Count(backend, "POST /tables/UserTripItem 201"));

            phone.Do("back");
            phone.Do("back", "[button] Mijn trips");
            phone.Do("network off");
            // With the network off there is no PATCH to wait for, so backend is passed as null.
            RecordTrip(phone, null, "52.00", "52.01");
            phone.WaitFor("[alert] Geen internet!");
            phone.Do("answer Ok");
            Menu(phone, "Sync debug", "Pending operations - 3");
            phone.Do("tap Sync push");
            OnScreen(phone, "Push status - CancelledByNetworkError");
            phone.Do("network on");
            phone.Do("tap Sync push");
            // Two more positions (52.00 and 52.01) join the two from the file.
            Poll.Until(() => Count(backend, "POST /tables/TripPositionItem 201") == 4);
            phone.Do("tap Refresh", "Pending operations - 0");
            phone.Do("tap Pull trips");
            Assert.Contains("Trip table count: 2", OnScreen(phone, "Point table count: 4"));
        }

        [Fact]
        public void Unfinished_trips_are_repaired_at_the_next_trip_start_skipping_inaccurate_points()
        {
            using var backend = new Backend();
            var home = Directory.CreateTempSubdirectory("timemanager-").FullName;
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            // An unfinished trip (-1 km); its middle point is less accurate than the 25 m asked for.
            File.WriteAllText(Path.Combine(home, "Documents", "TripLog-1.json"), TripLog(-1, 10, 40, 10));
            // The same file layout as in the diagnostics test, with HOME at the temporary folder.
            using var phone = SignIn(new Phone(backend, home, new Dictionary<string, string> { ["HOME"] = home }));
            Menu(phone, "Debug tripdata", "TripLog-1.json");
            phone.Do("tap Process files");
            // All three points are posted, the inaccurate one included.
            Poll.Until(() => Count(backend, "POST /tables/TripPositionItem 201") == 3);
            phone.Do("back", "[button] Mijn trips");
            // A trip cut off by the app's end: its fixes are stored but not yet pushed.
            phone.Do("gps 52.00 5.0");
            phone.Do("tap Mijn trips", "[button] Start Tripmeter");
            phone.Tap("Start Tripmeter", "[button] Stop Tripmeter");
            phone.Do("gps 52.01 5.0");
            phone.Do("gps 52.02 5.0");

            using var again = phone.Restart();
            again.WaitFor("[button] Mijn trips");
            again.Do("tap Mijn trips", "[button] Start Tripmeter");
            again.Tap("Start Tripmeter", "[button] Stop Tripmeter");
            // Two PATCHes: one finishes the file's trip and one the trip cut off by the restart.
            Poll.Until(() => Count(backend, "PATCH /tables/UserTripItem/") == 2);
            again.Do("back", "[button] Mijn overzicht");
            again.Do("tap Mijn overzicht", "[button] Mijn trips");
            again.Do("tap Mijn trips");

            // The file's trip: ends at its last point, 1.11 km without the inaccurate point (10 km with it);
            // the cut-off trip: 2.22 km; only the trip just started is still unfinished.
            var history = OnScreen(again, "| 08:00:00 | 08:02:00 | 1.11 km | Meerijden", "| 2.22 km | Bestuurder", "| -1.00 km | Bestuurder");
            Assert.Single(Regex.Matches(history, @"-1\.00 km"));
        }

        /// <summary>Records a trip on the trip meter page from the first fix to the last and goes back to the user page.</summary>
        internal static void RecordTrip(Phone phone, Backend backend, params string[] latitudes)
        {
            // Counting earlier PATCHes first lets the final poll wait for this trip's PATCH.
            var patches = backend == null ? 0 : Count(backend, "PATCH /tables/UserTripItem/");
            phone.Do($"gps {latitudes[0]} 5.0");
            phone.Do("tap Mijn trips", "[button] Start Tripmeter");
            phone.Tap("Start Tripmeter", "[button] Stop Tripmeter");
            foreach (var latitude in latitudes.Skip(1))
                phone.Do($"gps {latitude} 5.0");
            phone.Tap("Stop Tripmeter", "[button] Start Tripmeter");
            phone.Do("back", "[button] Mijn trips");
            if (backend != null)
                Poll.Until(() => Count(backend, "PATCH /tables/UserTripItem/") > patches);
        }

        /// <summary>A TripLog file of a trip on 1 December, 08:00, with a point a minute at 52.00, 52.05, 52.01, ... with these accuracies.</summary>
        private static string TripLog(double travelDistance, params int[] accuracies)
        {
            // Only three latitudes exist, so at most three accuracies can be passed; the i-th
            // point takes latitudes[i] and minute i. Between 52.00 and 52.01 a point at 52.05 lies
            // about 5.6 km out, which is why dropping it changes the distance so much.
            var latitudes = new[] { "52.00", "52.05", "52.01" };
            var points = accuracies.Select((accuracy, i) =>
                $"{{\"Latitude\":{latitudes[i]},\"Longitude\":5.0,\"Accuracy\":{accuracy},\"GpsTimestamp\":\"2026-12-01T08:0{i}:00+00:00\",\"DeviceTimestamp\":\"2026-12-01T08:0{i}:00+00:00\"}}");
            // TripEnd equals TripStart, and PointCount is -1.
            return $"{{\"TripStart\":\"2026-12-01T08:00:00+00:00\",\"TripEnd\":\"2026-12-01T08:00:00+00:00\",\"DesiredAccuracy\":25,\"PointCount\":-1," +
                   $"\"TravelDistance\":{travelDistance},\"TripRole\":\"Meerijden\",\"TripData\":[{string.Join(",", points)}]}}";
        }

        /// <summary>Shows the screen again until all <paramref name="texts"/> are on it (what the app shows after async work or a timer tick).</summary>
        internal static string OnScreen(Phone phone, params string[] texts)
        {
            string screen = null;
            // Each poll redraws once and checks every text against that one screen; the screen
            // returned is the last one, on which all texts were found.
            Poll.Until(() => texts.All((screen = phone.Do("")).Contains));
            return screen;
        }

        private static Phone SignIn(Phone phone)
        {
            phone.WaitFor("[button] Ja");
            phone.Do("tap Ja", "[button] Aanmelden");
            phone.Do("type jan.devries@customer.example");
            phone.Do("tap Aanmelden", "Klik om verder te gaan");
            phone.Do("tap Klik om verder te gaan", "[button] Mijn status");
            return phone;
        }

        private static string Menu(Phone phone, string item, string until)
        {
            // The menu counts as open once its Sync debug item shows.
            phone.Do("menu", "[item] Sync debug");
            return phone.Do("tap " + item, until);
        }

        /// <summary>
        /// Escaping lets lines with '?', '$', '(' or '.' match as plain text.
        /// </summary>
        private static int Count(Backend backend, string line) => Regex.Matches(backend.Output, Regex.Escape(line)).Count;
    }
}
