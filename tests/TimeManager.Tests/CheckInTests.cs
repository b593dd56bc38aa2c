/*
 * Each test drives one or more simulated phones with text commands against an in-process backend
 * and judges the result by three things: the phone's screen text, the phone's output log and the
 * backend's request log. Every Backend and Phone is created inside the test and disposed by
 * `using`, so log counts and matches only see that test's traffic. The backend log is the evidence
 * of what reached the server. Lines such as "POST /api/CheckIn/Create 200" or "stored at 52.37
 * 4.89" are counted, matched and ordered by their position in the log.
 */
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;

namespace TimeManager.Tests
{
    /// <summary>
    /// Check-in and check-out (online, deferred offline, replayed when the network returns), the
    /// local notifications 6501/6502 and the push registration; and CheckInService's decisions against the backend.
    /// </summary>
    [Collection(nameof(PhoneCollection))]
    public class CheckInTests
    {
        [Fact]
        public void Checking_in_sends_the_gps_position_and_the_status_page_checks_out()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            // The position set here reappears in the backend's "stored at" line, which is how the
            // test knows the check-in carried the GPS fix.
            phone.Do("gps 52.37 4.89");

            phone.Do("tap Check-In");
            Assert.Contains("Tijd sinds laatste check-in", phone.Shown("[button] Check-Out"));
            // Group 1 is the check-in id up to the next whitespace; without a match it is an empty
            // string, which the NotEmpty assert rejects.
            var id = Regex.Match(backend.Output, @"check-in (\S+) stored at 52.37 4.89").Groups[1].Value;
            Assert.NotEmpty(id);
            Assert.Contains($"GET /api/CheckIn/History/{id} 200", backend.Output);
            // Single proves exactly one check-in exists, and a JSON null CheckedOutAt means it is
            // still open.
            Assert.Equal(JsonValueKind.Null, History(backend, phone).Single().GetProperty("CheckedOutAt").ValueKind);

            // The check-out is done from the status page, not from the page the check-in was made
            // on.
            phone.Do("tap Mijn status", "[button] Check-Out");
            phone.Do("tap Check-Out");
            phone.Shown("[button] Check-In");
            Assert.Contains("POST /api/CheckIn/CheckOut 200", backend.Output);
            var stored = History(backend, phone).Single();
            Assert.Equal(id, stored.GetProperty("CheckInId").GetString());
            // The same check-in is now closed: CheckedOutAt turned from null into a string
            // timestamp.
            Assert.Equal(JsonValueKind.String, stored.GetProperty("CheckedOutAt").ValueKind);
        }

        [Fact]
        public void A_check_out_the_backend_does_not_answer_leaves_the_user_checked_in()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            phone.Do("gps 52.37 4.89");
            phone.Tap("Check-In", "[button] Check-Out");
            // Disposing the backend first means the check-out request below gets no answer.
            backend.Dispose();

            phone.Do("tap Check-Out");
            // Multiline makes ^ and $ match per screen line, so a "[button] Check-Out (disabled)"
            // line would not satisfy the poll; the enabled button must come back.
            Poll.Until(() => Regex.IsMatch(phone.Do(""), @"^\[button\] Check-Out$", RegexOptions.Multiline));
        }

        [Fact]
        public void Offline_check_in_and_out_are_deferred_with_a_notification_and_sent_once_when_the_network_returns()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            phone.Do("gps 52.37 4.89");
            phone.Do("tap Mijn status", "== Mijn status");
            phone.Do("back", "[button] Mijn overzicht");
            // From here on, requests must not reach the backend until "network on".
            phone.Do("network off");

            Assert.Contains("[alert] Check-In uitgesteld", phone.Do("tap Check-In", "[alert]"));
            // Answering the alert raises local notification 6501 for the deferred check-in.
            Assert.Contains("Wacht op internet voor check-in", phone.Do("answer Ok", "[notification 6501]"));
            Assert.DoesNotContain("CheckIn/Create", backend.Output);
            phone.Do("network on");
            phone.Shown("[button] Check-Out");
            // Replaying the check-in cancels its notification and sends Create exactly once.
            Assert.Contains("[notification 6501 cancelled]", phone.Output);
            Assert.Single(Regex.Matches(backend.Output, "POST /api/CheckIn/Create 200"));

            phone.Do("network off");
            Assert.Contains("[alert] Check-Uit uitgesteld", phone.Do("tap Check-Out", "[alert]"));
            // The deferred check-out uses notification 6502, distinct from the check-in's 6501.
            Assert.Contains("Wacht op internet voor check-uit", phone.Do("answer Ok", "[notification 6502]"));
            Assert.DoesNotContain("CheckIn/CheckOut", backend.Output);
            phone.Do("network on");
            phone.Shown("[button] Check-In");
            Assert.Contains("[notification 6502 cancelled]", phone.Output);
            // This pattern has no status code, so it counts every CheckOut attempt; Single plus
            // the 200 line below means one attempt, and it succeeded.
            Assert.Single(Regex.Matches(backend.Output, "POST /api/CheckIn/CheckOut"));
            Assert.Contains("POST /api/CheckIn/CheckOut 200", backend.Output);
        }

        [Fact]
        public void A_deferred_check_out_answered_already_checked_out_counts_as_checked_out()
        {
            using var backend = new Backend();
            using var first = Phone.SignedIn(backend);
            first.Do("gps 52.37 4.89");
            first.Do("tap Check-In");
            first.Shown("[button] Check-Out");
            first.Do("network off");
            first.Do("tap Check-Out", "[alert]");
            first.Do("answer Ok", "[notification 6502]");

            // A second phone on the same backend sees the first phone's open check-in and closes
            // it while the first is offline.
            using var second = Phone.SignedIn(backend);
            second.Shown("[button] Check-Out");
            second.Do("tap Check-Out");
            second.Shown("[button] Check-In");

            first.Do("network on");
            first.Shown("[button] Check-In");
            // The replayed check-out is refused with 400 because the check-in is already closed,
            // yet the first phone ends checked out and shows no deferral text.
            Assert.Contains("POST /api/CheckIn/CheckOut 400", backend.Output);
            Assert.DoesNotContain("Check-uit uitgesteld!", first.Do("", "[button] Check-In"));
        }

        [Fact]
        public void Checking_out_a_check_in_closed_elsewhere_sends_no_check_out()
        {
            using var backend = new Backend();
            using var first = Phone.SignedIn(backend);
            first.Do("gps 52.37 4.89");
            first.Do("tap Check-In");
            first.Shown("[button] Check-Out");
            using var second = Phone.SignedIn(backend);
            second.Shown("[button] Check-Out");
            second.Do("tap Check-Out");
            second.Shown("[button] Check-In");

            first.Do("tap Check-Out");
            first.Shown("[button] Check-In");

            // Only the second phone's check-out reaches the backend; the first phone's tap sends
            // none.
            Assert.Single(Regex.Matches(backend.Output, "POST /api/CheckIn/CheckOut"));
        }

        [Fact]
        public void A_replayed_check_in_first_closes_the_open_check_in_and_keeps_its_own_position()
        {
            using var backend = new Backend();
            using var first = Phone.SignedIn(backend);
            first.Do("gps 52.1 5.1");
            first.Do("network off");
            first.Do("tap Check-In", "[alert]");
            first.Do("answer Ok", "[notification 6501]");
            // The inner block disposes the second phone before the first restarts.
            using (var second = Phone.SignedIn(backend))
            {
                second.Do("gps 52.2 5.2");
                second.Do("tap Check-In");
                second.Shown("[button] Check-Out");
            }

            using var again = first.Restart();
            again.Shown("[button] Check-Out");
            again.Do("network off");
            // Switching the network off and on again is what triggers the replay on the restarted
            // phone.
            again.Do("network on");
            backend.WaitFor("stored at 52.1 5.1");

            var log = backend.Output;
            var open = log.IndexOf("stored at 52.2 5.2");
            var closed = log.IndexOf("POST /api/CheckIn/CheckOut 200");
            // Required log order: the second phone's check-in is stored, then closed, then the
            // replayed check-in is stored. A missing line gives IndexOf -1 and fails the
            // comparison, and the log is printed as the message.
            Assert.True(open < closed && closed < log.IndexOf("stored at 52.1 5.1"), log);
        }

        [Fact]
        public void A_check_in_parked_offline_is_sent_by_the_next_tap_with_its_own_position()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            phone.Do("gps 52.1 5.1");
            phone.Do("network off");
            phone.Do("tap Check-In", "[alert]");
            phone.Do("answer Ok", "[notification 6501]");

            using var again = phone.Restart();
            // After the restart the parked check-in is still announced on screen.
            again.Shown("Check-in uitgesteld!");
            again.Do("gps 52.9 5.9");
            again.Do("tap Check-In");
            again.Shown("[button] Check-Out");

            Assert.Contains("stored at 52.1 5.1", backend.Output);
            // The new GPS fix taken after the restart must not be used; the check-in keeps the
            // position it was parked with.
            Assert.DoesNotContain("stored at 52.9", backend.Output);
        }

        [Fact]
        public void Sign_in_and_start_register_the_push_token_with_the_backend()
        {
            using var backend = new Backend();
            using var phone = Phone.SignedIn(backend);
            // The installation id is taken from the first 204 answer to the PUT registration.
            var installation = Regex.Match(backend.WaitFor(" 204"), @"PUT /push/installations/(\S+) 204").Groups[1].Value;
            Poll.Until(() => !string.IsNullOrEmpty(phone.Preference("PushToken")));

            using var http = new HttpClient();
            using var stored = JsonDocument.Parse(http.GetStringAsync(backend.Url + "push/installations/" + installation).Result);
            Assert.Equal(phone.Preference("PushToken"), stored.RootElement.GetProperty("pushChannel").GetString());
            // The stored registration carries the phone's push token as its channel and a message
            // template containing the placeholder.
            Assert.Contains("$(messageParam)", stored.RootElement.GetProperty("templates").GetProperty("genericMessage").GetProperty("body").GetString());

            using var again = phone.Restart();
            // The restart registers again under the same installation id, so two matching PUT
            // lines appear.
            Poll.Until(() => Regex.Matches(backend.Output, $"PUT /push/installations/{installation} 204").Count == 2);
        }

        /// <summary>The signed-in user's check-ins as api/CheckIn/History answers them (with the phone's tokens).</summary>
        private static JsonElement[] History(Backend backend, Phone phone)
        {
            using var http = new HttpClient();
            // Both headers come from the phone's stored preferences, so the request is made as the
            // signed-in device and user.
            http.DefaultRequestHeaders.Add("X-TALVENEX-DEV-TOKEN", phone.Preference("DeviceToken"));
            http.DefaultRequestHeaders.Add("X-ZUMO-AUTH", phone.Preference("MobileUserToken"));
            using var document = JsonDocument.Parse(http.GetStringAsync(backend.Url + "api/CheckIn/History").Result);
            // Clone detaches each element from the JsonDocument, which is disposed when the method
            // returns.
            return document.RootElement.EnumerateArray().Select(item => item.Clone()).ToArray();
        }
    }
}
