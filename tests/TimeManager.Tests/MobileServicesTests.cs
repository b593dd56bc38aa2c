using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure.MobileServices.SQLiteStore;
using Microsoft.WindowsAzure.MobileServices.Sync;
using Newtonsoft.Json.Linq;
using TalveNex.TimeManagerApp.Shared.Models;
using Xunit;

namespace TimeManager.Tests
{
    /// <summary>
    /// The Mobile Apps client replacement against the backend replacement, in-process, where no phone
    /// test reaches: a push refused with 409 (a row with that id exists) and resolved as App.SyncAzureTable and
    /// LocationService.HandleSyncError resolve push errors. Sign-in, check-in and push/pull run in the phone tests.
    /// </summary>
    [Collection(nameof(PhoneCollection))]
    public sealed class MobileServicesTests : IDisposable
    {
        private readonly Backend _backend = new Backend();
        private readonly string _folder = Directory.CreateTempSubdirectory("timemanager-sync-").FullName;

        static MobileServicesTests()
        {
            // The client keeps its installation id in the app's data folder.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("TIMEMANAGER_DATA_DIR")))
                Environment.SetEnvironmentVariable("TIMEMANAGER_DATA_DIR", Path.Combine(Path.GetTempPath(), "timemanager-tests"));
        }

        [Fact]
        public async Task A_duplicate_insert_refused_with_409_and_discarded_leaves_the_backends_row_to_the_next_pull()
        {
            using var first = await Client("first");
            using var second = await Client("second");
            var id = await InsertTheSameTripOnBoth(first, second);
            var error = await PushFails(second);

            await error.CancelAndDiscardItemAsync();

            var trips = second.GetSyncTable<UserTripItem>();
            Assert.Equal(0, second.SyncContext.PendingOperations);
            Assert.Null(await trips.LookupAsync(id));
            await trips.PullAsync("TripLast28Days", trips.Where(t => t.CreatedAt > DateTimeOffset.Now.AddMonths(-2)), false);
            Assert.Equal(3.5, (await trips.LookupAsync(id)).TravelDistance);
        }

        [Fact]
        public async Task A_duplicate_insert_refused_with_409_and_updated_takes_the_backends_row()
        {
            using var first = await Client("first");
            using var second = await Client("second");
            var id = await InsertTheSameTripOnBoth(first, second);
            var error = await PushFails(second);

            await error.CancelAndUpdateItemAsync(error.Result);

            Assert.Equal(0, second.SyncContext.PendingOperations);
            Assert.Equal(3.5, (await second.GetSyncTable<UserTripItem>().LookupAsync(id)).TravelDistance);
            await second.SyncContext.PushAsync();
        }

        public void Dispose()
        {
            _backend.Dispose();
            Directory.Delete(_folder, true);
        }

        /// <summary>The first phone pushes a 3.5 km trip; the second stores one of 1 km under the same id.</summary>
        private static async Task<string> InsertTheSameTripOnBoth(MobileServiceClient first, MobileServiceClient second)
        {
            var id = Guid.NewGuid().ToString().ToUpperInvariant();
            await first.GetSyncTable<UserTripItem>().InsertAsync(new UserTripItem { Id = id, TravelDistance = 3.5, TripRole = "Bestuurder" });
            await first.SyncContext.PushAsync();
            await second.GetSyncTable<UserTripItem>().InsertAsync(new UserTripItem { Id = id, TravelDistance = 1, TripRole = "Bestuurder" });
            return id;
        }

        private static async Task<MobileServiceTableOperationError> PushFails(MobileServiceClient client)
        {
            var failed = await Assert.ThrowsAsync<MobileServicePushFailedException>(() => client.SyncContext.PushAsync());
            var error = Assert.Single(failed.PushResult.Errors);
            Assert.Equal(HttpStatusCode.Conflict, error.Status);
            Assert.Equal(MobileServiceTableOperationKind.Insert, error.OperationKind);
            Assert.Equal(1, client.SyncContext.PendingOperations);
            return error;
        }

        /// <summary>A phone's client signed in as the plain user, with its own local store of trips.</summary>
        private async Task<MobileServiceClient> Client(string name)
        {
            var client = new MobileServiceClient(new Uri(_backend.Url));
            await client.LoginAsync(MobileServiceAuthenticationProvider.WindowsAzureActiveDirectory, new JObject { ["access_token"] = SignInToken("jan.devries@customer.example") });
            var store = new MobileServiceSQLiteStore(Path.Combine(_folder, name + ".db"));
            store.DefineTable<UserTripItem>(new MobileServiceJsonSerializerSettings { CamelCasePropertyNames = true });
            await client.SyncContext.InitializeAsync(store, new MobileServiceSyncHandler());
            return client;
        }

        /// <summary>An unsigned token as the sign-in service gives it (upn, exp).</summary>
        private static string SignInToken(string upn)
        {
            static string Part(string json) => Convert.ToBase64String(Encoding.UTF8.GetBytes(json)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            return Part("{\"alg\":\"none\"}") + "." + Part($"{{\"upn\":\"{upn}\",\"exp\":{DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds()}}}") + ".";
        }
    }
}
