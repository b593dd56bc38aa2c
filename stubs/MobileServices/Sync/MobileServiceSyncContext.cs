// Replacement for Microsoft.Azure.Mobile.Client (not served here): the offline sync context - local
// changes queued in the store's operations table, push in queue order, incremental pull, purge.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.MobileServices.SQLiteStore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices.Sync
{
    /// <summary>
    /// Only None is defined here, whereas the library's enum also has flags that turn on
    /// notifications of local and server-pull operations.
    /// </summary>
    [Flags]
    public enum StoreTrackingOptions
    {
        None = 0
    }

    /// <summary>
    /// The client's offline sync state.
    /// </summary>
    public interface IMobileServiceSyncContext
    {
        bool IsInitialized { get; }

        /// <summary>
        /// Local changes not yet accepted by the backend.
        /// </summary>
        long PendingOperations { get; }

        StoreTrackingOptions StoreTrackingOptions { get; }

        /// <summary>
        /// Opens the store (creating its tables) and sets the handler used by pushes.
        /// </summary>
        Task InitializeAsync(MobileServiceSQLiteStore store, MobileServiceSyncHandler handler, StoreTrackingOptions trackingOptions = StoreTrackingOptions.None);

        /// <summary>
        /// Sends the pending operations of every table in queue order.
        /// </summary>
        Task PushAsync(CancellationToken cancellationToken = default);
    }

    internal sealed class MobileServiceSyncContext : IMobileServiceSyncContext
    {
        private const string Operations = MobileServiceLocalSystemTables.Operations;
        private readonly MobileServiceClient _client;
        private readonly SemaphoreSlim _pushLock = new SemaphoreSlim(1, 1);
        private MobileServiceSQLiteStore _store;
        private MobileServiceSyncHandler _handler;

        internal MobileServiceSyncContext(MobileServiceClient client)
        {
            _client = client;
        }

        public bool IsInitialized => _store != null;

        public long PendingOperations => _store == null ? 0 : CountOperations(_store, null);

        public StoreTrackingOptions StoreTrackingOptions { get; private set; }

        private MobileServiceSQLiteStore Store => _store ?? throw new InvalidOperationException("SyncContext is not yet initialized.");

        public async Task InitializeAsync(MobileServiceSQLiteStore store, MobileServiceSyncHandler handler, StoreTrackingOptions trackingOptions = StoreTrackingOptions.None)
        {
            if (store == null) { throw new ArgumentNullException(nameof(store)); }
            store.Initialize();
            _handler = handler ?? new MobileServiceSyncHandler();
            // The options are only stored here, and no step in this context acts on them, whereas
            // the library uses them to choose which store changes it reports.
            StoreTrackingOptions = trackingOptions;
            _store = store;
        }

        public Task PushAsync(CancellationToken cancellationToken = default)
        {
            return PushAsync(null, cancellationToken);
        }

        internal JsonSerializer GetSerializer(string tableName)
        {
            return JsonSerializer.Create(Store.GetTable(tableName).SerializerSettings);
        }

        internal List<T> Read<T>(string tableName)
        {
            var serializer = GetSerializer(tableName);
            return Local(() => Store.ReadAll(tableName)).Select(row => row.ToObject<T>(serializer)).ToList();
        }

        internal JObject Lookup(string tableName, string id)
        {
            return Local(() => Store.Lookup(tableName, id));
        }

        internal void Insert(string tableName, string id, JObject item)
        {
            var store = Store;
            Local(() =>
            {
                lock (store.SyncRoot)
                {
                    if (store.Lookup(tableName, id) != null)
                        throw new InvalidOperationException($"Table '{tableName}' already has an item with id '{id}'.");
                    store.Upsert(tableName, item);
                    Enqueue(store, tableName, id, MobileServiceTableOperationKind.Insert, null);
                }
                return true;
            });
        }

        internal void Update(string tableName, string id, JObject item)
        {
            var store = Store;
            Local(() =>
            {
                lock (store.SyncRoot)
                {
                    if (store.Lookup(tableName, id) == null)
                        throw new InvalidOperationException($"Table '{tableName}' has no item with id '{id}'.");
                    store.Upsert(tableName, item);
                    Enqueue(store, tableName, id, MobileServiceTableOperationKind.Update, null);
                }
                return true;
            });
        }

        internal void Delete(string tableName, string id)
        {
            var store = Store;
            Local(() =>
            {
                lock (store.SyncRoot)
                {
                    var row = store.Lookup(tableName, id) ?? throw new InvalidOperationException($"Table '{tableName}' has no item with id '{id}'.");
                    store.Delete(tableName, id);
                    Enqueue(store, tableName, id, MobileServiceTableOperationKind.Delete, row);
                }
                return true;
            });
        }

        /// <summary>
        /// Drops a queued operation (a resolved push error), then stores <paramref name="item"/> or, without one, removes the local row.
        /// </summary>
        internal void CancelOperation(long sequence, string tableName, JObject item, string itemId)
        {
            var store = Store;
            lock (store.SyncRoot)
            {
                store.ExecuteSystem($"DELETE FROM [{Operations}] WHERE sequence = @sequence", new Dictionary<string, object> { ["@sequence"] = sequence });
                if (item != null)
                    store.Upsert(tableName, item);
                else if (itemId != null)
                    store.Delete(tableName, itemId);
            }
        }

        /// <summary>
        /// Sends the pending operations (of one table, or of all when <paramref name="tableName"/> is null) through the handler.
        /// Refused operations become errors and stay queued; a network, sign-in or cancellation failure stops the push.
        /// </summary>
        internal async Task PushAsync(string tableName, CancellationToken cancellationToken)
        {
            var store = Store;
            var handler = _handler;
            await _pushLock.WaitAsync().ConfigureAwait(false);
            try
            {
                var errors = new List<MobileServiceTableOperationError>();
                var status = MobileServicePushStatus.Complete;
                Exception failure = null;
                var sequences = ReadOperations(store, tableName).Select(op => (long)op["sequence"]).ToList();
                foreach (var sequence in sequences)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        status = MobileServicePushStatus.CancelledByToken;
                        break;
                    }
                    var operation = LoadOperation(store, sequence, cancellationToken);
                    if (operation == null)
                        continue;
                    try
                    {
                        var result = await handler.ExecuteTableOperationAsync(operation).ConfigureAwait(false);
                        CompleteOperation(store, operation, result);
                    }
                    catch (MobileServiceInvalidOperationException ex) when (ex.Response?.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        status = MobileServicePushStatus.CancelledByAuthenticationError;
                        failure = ex;
                        break;
                    }
                    catch (MobileServiceInvalidOperationException ex)
                    {
                        var raw = ex.Response?.Content == null ? null : await ex.Response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        // Errors are kept only in this list and in the completion result built
                        // from it, whereas the library also writes push errors to a local errors
                        // table.
                        errors.Add(new MobileServiceTableOperationError(this, sequence, operation.Kind, operation.TableName, operation.Item,
                            ex.Response?.StatusCode, raw, ex.Value));
                    }
                    catch (OperationCanceledException ex) when (cancellationToken.IsCancellationRequested)
                    {
                        status = MobileServicePushStatus.CancelledByToken;
                        failure = ex;
                        break;
                    }
                    catch (Exception ex) when (ex is HttpRequestException || ex is OperationCanceledException)
                    {
                        status = MobileServicePushStatus.CancelledByNetworkError;
                        failure = ex;
                        break;
                    }
                    catch (Exception ex)
                    {
                        status = MobileServicePushStatus.InternalError;
                        failure = ex;
                        break;
                    }
                }

                var pushResult = new MobileServicePushCompletionResult(status, errors);
                await handler.OnPushCompleteAsync(pushResult).ConfigureAwait(false);
                if (status != MobileServicePushStatus.Complete || errors.Any(e => !e.Handled))
                    throw new MobileServicePushFailedException(pushResult, failure);
            }
            finally
            {
                _pushLock.Release();
            }
        }

        /// <summary>
        /// Incremental pull: <c>GET tables/{table}</c> page by page, rows with <c>updatedAt</c> at or after the
        /// largest one seen under <paramref name="queryId"/> (all rows without a query id).
        /// </summary>
        internal async Task PullAsync<U>(string tableName, string queryId, MobileServiceTableQuery<U> query, bool pushOtherTables,
            CancellationToken cancellationToken, PullOptions pullOptions)
        {
            var store = Store;
            var serializer = GetSerializer(tableName);
            if (CountOperations(store, pushOtherTables ? null : tableName) > 0)
                await PushAsync(pushOtherTables ? null : tableName, cancellationToken).ConfigureAwait(false);

            var key = string.IsNullOrEmpty(queryId) ? null : $"deltaToken|{tableName}|{queryId}";
            var deltaToken = key == null ? null : ReadDeltaToken(store, key);
            var pageSize = pullOptions?.MaxPageSize > 0 ? pullOptions.MaxPageSize : 50;
            for (var skip = 0; ; )
            {
                var parameters = new List<string>();
                if (deltaToken != null)
                    parameters.Add("$filter=" + Uri.EscapeDataString("(updatedAt ge datetimeoffset'" +
                        deltaToken.Value.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss.fffffffzzz", CultureInfo.InvariantCulture) + "')"));
                parameters.Add("$orderby=updatedAt");
                parameters.Add("$skip=" + skip.ToString(CultureInfo.InvariantCulture));
                parameters.Add("$top=" + pageSize.ToString(CultureInfo.InvariantCulture));
                parameters.Add("__includeDeleted=true");
                var text = await _client.SendAsync(HttpMethod.Get, $"tables/{tableName}?{string.Join("&", parameters)}", null, cancellationToken).ConfigureAwait(false);
                var rows = (ParseJson(text) as JArray ?? new JArray()).OfType<JObject>().ToList();

                Local(() =>
                {
                    lock (store.SyncRoot)
                    {
                        DateTimeOffset? newest = null;
                        foreach (var row in rows)
                        {
                            var id = (string)row["id"];
                            var updatedAt = ParseDate(row["updatedAt"]);
                            if (updatedAt != null && (newest == null || updatedAt > newest))
                                newest = updatedAt;
                            if (id == null || FindOperation(store, tableName, id) != null)
                                continue;
                            if ((bool?)row["deleted"] == true)
                                store.Delete(tableName, id);
                            else if (query.Predicate == null || query.Predicate(row.ToObject<U>(serializer)))
                                store.Upsert(tableName, row);
                        }
                        var saved = key == null ? null : ReadDeltaToken(store, key);
                        if (key != null && newest != null && (saved == null || newest > saved))
                            store.ExecuteSystem($"INSERT OR REPLACE INTO [{MobileServiceLocalSystemTables.Config}] (id, value) VALUES (@id, @value)",
                                new Dictionary<string, object> { ["@id"] = key, ["@value"] = newest.Value.ToString("o", CultureInfo.InvariantCulture) });
                    }
                    return true;
                });

                if (rows.Count < pageSize)
                    break;
                skip += rows.Count;
            }
        }

        internal async Task PurgeAsync<U>(string tableName, string queryId, MobileServiceTableQuery<U> query, bool force, CancellationToken cancellationToken)
        {
            var store = Store;
            var serializer = GetSerializer(tableName);
            cancellationToken.ThrowIfCancellationRequested();
            Local(() =>
            {
                lock (store.SyncRoot)
                {
                    if (!force && CountOperations(store, tableName) > 0)
                        throw new InvalidOperationException($"Table '{tableName}' has pending operations; push them first or purge with force.");
                    foreach (var item in query.Evaluate().ToList())
                    {
                        var id = (string)JObject.FromObject(item, serializer)["id"];
                        store.ExecuteSystem($"DELETE FROM [{Operations}] WHERE tableName = @tableName AND itemId = @itemId",
                            new Dictionary<string, object> { ["@tableName"] = tableName, ["@itemId"] = id });
                        store.Delete(tableName, id);
                    }
                    if (!string.IsNullOrEmpty(queryId))
                        store.ExecuteSystem($"DELETE FROM [{MobileServiceLocalSystemTables.Config}] WHERE id = @id",
                            new Dictionary<string, object> { ["@id"] = $"deltaToken|{tableName}|{queryId}" });
                }
                return true;
            });
        }

        /// <summary>
        /// Queues a local change, folded into the item's queued operation if there is one.
        /// </summary>
        private static void Enqueue(MobileServiceSQLiteStore store, string tableName, string id, MobileServiceTableOperationKind kind, JObject deletedItem)
        {
            var existing = FindOperation(store, tableName, id);
            if (existing == null)
            {
                store.ExecuteSystem($"INSERT INTO [{Operations}] (tableName, itemId, kind, item, version) VALUES (@tableName, @itemId, @kind, @item, 1)",
                    new Dictionary<string, object>
                    {
                        ["@tableName"] = tableName, ["@itemId"] = id, ["@kind"] = (long)kind, ["@item"] = deletedItem?.ToString(Formatting.None)
                    });
                return;
            }

            var sequence = new Dictionary<string, object> { ["@sequence"] = (long)existing["sequence"] };
            var existingKind = (MobileServiceTableOperationKind)(long)existing["kind"];
            if (kind == MobileServiceTableOperationKind.Insert || existingKind == MobileServiceTableOperationKind.Delete)
                throw new InvalidOperationException($"An operation on item '{id}' of table '{tableName}' is already queued.");
            if (kind == MobileServiceTableOperationKind.Delete && existingKind == MobileServiceTableOperationKind.Insert)
                store.ExecuteSystem($"DELETE FROM [{Operations}] WHERE sequence = @sequence", sequence);
            else if (kind == MobileServiceTableOperationKind.Delete)
                store.ExecuteSystem($"UPDATE [{Operations}] SET kind = @kind, item = @item, version = version + 1 WHERE sequence = @sequence",
                    new Dictionary<string, object>(sequence) { ["@kind"] = (long)kind, ["@item"] = deletedItem?.ToString(Formatting.None) });
            else
                store.ExecuteSystem($"UPDATE [{Operations}] SET version = version + 1 WHERE sequence = @sequence", sequence);
        }

        /// <summary>
        /// The queued operation with the item as it is now, or null when it is gone.
        /// </summary>
        private MobileServiceTableOperation LoadOperation(MobileServiceSQLiteStore store, long sequence, CancellationToken cancellationToken)
        {
            lock (store.SyncRoot)
            {
                var row = FindOperation(store, sequence);
                if (row == null)
                    return null;
                var kind = (MobileServiceTableOperationKind)(long)row["kind"];
                var tableName = (string)row["tableName"];
                var itemId = (string)row["itemId"];
                var item = kind == MobileServiceTableOperationKind.Delete
                    ? ParseJson((string)row["item"]) as JObject ?? new JObject { ["id"] = itemId }
                    : store.Lookup(tableName, itemId);
                if (item == null)
                {
                    store.ExecuteSystem($"DELETE FROM [{Operations}] WHERE sequence = @sequence", new Dictionary<string, object> { ["@sequence"] = sequence });
                    return null;
                }
                return new MobileServiceTableOperation(_client, kind, tableName, itemId, item, sequence, (long)row["version"], cancellationToken);
            }
        }

        /// <summary>
        /// Dequeues a sent operation and stores the backend's row, unless the item changed locally meanwhile.
        /// </summary>
        private static void CompleteOperation(MobileServiceSQLiteStore store, MobileServiceTableOperation operation, JObject result)
        {
            lock (store.SyncRoot)
            {
                var sequence = new Dictionary<string, object> { ["@sequence"] = operation.Sequence };
                var current = FindOperation(store, operation.Sequence);
                if (current != null && (long)current["version"] == operation.Version)
                {
                    store.ExecuteSystem($"DELETE FROM [{Operations}] WHERE sequence = @sequence", sequence);
                    if (result != null && operation.Kind != MobileServiceTableOperationKind.Delete)
                        store.Upsert(operation.TableName, result);
                }
                else if (current != null && (MobileServiceTableOperationKind)(long)current["kind"] == MobileServiceTableOperationKind.Insert)
                {
                    // Changed while being inserted: the backend has the item now, so the rest is an update.
                    store.ExecuteSystem($"UPDATE [{Operations}] SET kind = @kind WHERE sequence = @sequence",
                        new Dictionary<string, object>(sequence) { ["@kind"] = (long)MobileServiceTableOperationKind.Update });
                }
                else if (current == null && operation.Kind == MobileServiceTableOperationKind.Insert)
                {
                    // Deleted while being inserted: the backend has the item now, so delete it there too.
                    Enqueue(store, operation.TableName, operation.ItemId, MobileServiceTableOperationKind.Delete, operation.Item);
                }
            }
        }

        private static IList<JObject> ReadOperations(MobileServiceSQLiteStore store, string tableName)
        {
            return tableName == null
                ? store.QuerySystem(Operations, $"SELECT * FROM [{Operations}] ORDER BY sequence", null)
                : store.QuerySystem(Operations, $"SELECT * FROM [{Operations}] WHERE tableName = @tableName ORDER BY sequence",
                    new Dictionary<string, object> { ["@tableName"] = tableName });
        }

        private static long CountOperations(MobileServiceSQLiteStore store, string tableName)
        {
            var rows = Local(() => tableName == null
                ? store.QuerySystem(Operations, $"SELECT COUNT(*) AS count FROM [{Operations}]", null)
                : store.QuerySystem(Operations, $"SELECT COUNT(*) AS count FROM [{Operations}] WHERE tableName = @tableName",
                    new Dictionary<string, object> { ["@tableName"] = tableName }));
            return (long)rows[0]["count"];
        }

        private static JObject FindOperation(MobileServiceSQLiteStore store, string tableName, string id)
        {
            return store.QuerySystem(Operations, $"SELECT * FROM [{Operations}] WHERE tableName = @tableName AND itemId = @itemId",
                new Dictionary<string, object> { ["@tableName"] = tableName, ["@itemId"] = id }).FirstOrDefault();
        }

        private static JObject FindOperation(MobileServiceSQLiteStore store, long sequence)
        {
            return store.QuerySystem(Operations, $"SELECT * FROM [{Operations}] WHERE sequence = @sequence",
                new Dictionary<string, object> { ["@sequence"] = sequence }).FirstOrDefault();
        }

        private static DateTimeOffset? ReadDeltaToken(MobileServiceSQLiteStore store, string key)
        {
            var value = (string)store.QuerySystem(MobileServiceLocalSystemTables.Config, $"SELECT value FROM [{MobileServiceLocalSystemTables.Config}] WHERE id = @id",
                new Dictionary<string, object> { ["@id"] = key }).FirstOrDefault()?["value"];
            return value == null ? (DateTimeOffset?)null : DateTimeOffset.Parse(value, CultureInfo.InvariantCulture);
        }

        private static DateTimeOffset? ParseDate(JToken token)
        {
            if (token == null || token.Type == JTokenType.Null)
                return null;
            if (token.Type == JTokenType.Date)
                return token.ToObject<DateTimeOffset>();
            return DateTimeOffset.TryParse((string)token, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var value) ? value : (DateTimeOffset?)null;
        }

        /// <summary>
        /// Parses JSON leaving dates as the strings they are (so offsets and precision are kept).
        /// </summary>
        internal static JToken ParseJson(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            using (var reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None })
                return JToken.ReadFrom(reader);
        }

        /// <summary>
        /// Runs a local store step, reporting SQLite failures as <see cref="MobileServiceLocalStoreException"/>.
        /// </summary>
        private static TResult Local<TResult>(Func<TResult> step)
        {
            try
            {
                return step();
            }
            catch (SQLiteException ex)
            {
                throw new MobileServiceLocalStoreException("The local store failed: " + ex.Message, ex);
            }
        }
    }

    /// <summary>
    /// A queued operation as sent: <c>POST tables/{table}</c>, <c>PATCH tables/{table}/{id}</c> or <c>DELETE tables/{table}/{id}</c>.
    /// </summary>
    internal sealed class MobileServiceTableOperation : IMobileServiceTableOperation
    {
        private readonly MobileServiceClient _client;
        private readonly CancellationToken _cancellationToken;

        internal MobileServiceTableOperation(MobileServiceClient client, MobileServiceTableOperationKind kind, string tableName, string itemId,
            JObject item, long sequence, long version, CancellationToken cancellationToken)
        {
            _client = client;
            Kind = kind;
            TableName = tableName;
            ItemId = itemId;
            Item = item;
            Sequence = sequence;
            Version = version;
            _cancellationToken = cancellationToken;
        }

        public MobileServiceTableOperationKind Kind { get; }

        public string TableName { get; }

        public JObject Item { get; }

        internal string ItemId { get; }

        internal long Sequence { get; }

        internal long Version { get; }

        public async Task<JObject> ExecuteAsync()
        {
            var path = "tables/" + TableName;
            string text;
            switch (Kind)
            {
                case MobileServiceTableOperationKind.Insert:
                    text = await _client.SendAsync(HttpMethod.Post, path, Item.ToString(Formatting.None), _cancellationToken).ConfigureAwait(false);
                    break;
                case MobileServiceTableOperationKind.Update:
                    text = await _client.SendAsync(HttpMethod.Patch, path + "/" + Uri.EscapeDataString(ItemId), Item.ToString(Formatting.None), _cancellationToken).ConfigureAwait(false);
                    break;
                default:
                    text = await _client.SendAsync(HttpMethod.Delete, path + "/" + Uri.EscapeDataString(ItemId), null, _cancellationToken).ConfigureAwait(false);
                    break;
            }
            return MobileServiceSyncContext.ParseJson(text) as JObject;
        }
    }
}
