// Replacement for Microsoft.Azure.Mobile.Client (not served here): sync tables and their queries over
// the local store (queries are evaluated in memory over the table's rows).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.MobileServices.Sync;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Microsoft.WindowsAzure.MobileServices
{
    /// <summary>
    /// A query over a local table.
    /// </summary>
    public interface IMobileServiceTableQuery<T>
    {
        IMobileServiceTableQuery<T> Where(Func<T, bool> predicate);

        IMobileServiceTableQuery<T> OrderBy<TKey>(Func<T, TKey> keySelector);

        IMobileServiceTableQuery<T> OrderByDescending<TKey>(Func<T, TKey> keySelector);

        IMobileServiceTableQuery<T> Take(int count);

        Task<List<T>> ToListAsync();

        Task<IEnumerable<T>> ToEnumerableAsync();
    }

    /// <summary>
    /// A query: the rows it yields and the conjunction of its Where predicates (applied to pulled rows).
    /// </summary>
    internal class MobileServiceTableQuery<T> : IMobileServiceTableQuery<T>
    {
        private readonly Func<IEnumerable<T>> _rows;

        internal MobileServiceTableQuery(Func<IEnumerable<T>> rows, Func<T, bool> predicate)
        {
            _rows = rows;
            Predicate = predicate;
        }

        internal Func<T, bool> Predicate { get; }

        internal IEnumerable<T> Evaluate() => _rows();

        public IMobileServiceTableQuery<T> Where(Func<T, bool> predicate)
        {
            var previous = Predicate;
            return new MobileServiceTableQuery<T>(() => _rows().Where(predicate), previous == null ? predicate : item => previous(item) && predicate(item));
        }

        public IMobileServiceTableQuery<T> OrderBy<TKey>(Func<T, TKey> keySelector)
        {
            return new MobileServiceTableQuery<T>(() => _rows().OrderBy(keySelector), Predicate);
        }

        public IMobileServiceTableQuery<T> OrderByDescending<TKey>(Func<T, TKey> keySelector)
        {
            return new MobileServiceTableQuery<T>(() => _rows().OrderByDescending(keySelector), Predicate);
        }

        public IMobileServiceTableQuery<T> Take(int count)
        {
            return new MobileServiceTableQuery<T>(() => _rows().Take(count), Predicate);
        }

        public async Task<List<T>> ToListAsync()
        {
            return Evaluate().ToList();
        }

        public async Task<IEnumerable<T>> ToEnumerableAsync()
        {
            return Evaluate().ToList();
        }
    }
}

namespace Microsoft.WindowsAzure.MobileServices.Sync
{
    /// <summary>
    /// A table of the local store, named after <typeparamref name="T"/>, kept in sync with <c>tables/{name}</c> of the backend.
    /// </summary>
    public interface IMobileServiceSyncTable<T> : IMobileServiceTableQuery<T>
    {
        MobileServiceClient MobileServiceClient { get; }

        string TableName { get; }

        /// <summary>
        /// Stores a new item (an empty id is given a new one) and queues its insert.
        /// </summary>
        Task InsertAsync(T instance);

        Task UpdateAsync(T instance);

        Task DeleteAsync(T instance);

        /// <summary>
        /// The local item with this id, or null.
        /// </summary>
        Task<T> LookupAsync(string id);

        /// <summary>
        /// Pushes pending operations first, then fetches the rows changed since the last pull under
        /// <paramref name="queryId"/> and stores those matching the query's predicate (deleted rows are removed).
        /// </summary>
        Task PullAsync<U>(string queryId, IMobileServiceTableQuery<U> query, bool pushOtherTables, CancellationToken cancellationToken = default, PullOptions pullOptions = null);

        /// <summary>
        /// Removes the local rows the query yields and forgets the pull state of <paramref name="queryId"/>;
        /// with <paramref name="force"/> their pending operations are dropped, without it pending operations make it fail.
        /// </summary>
        Task PurgeAsync<U>(string queryId, IMobileServiceTableQuery<U> query, bool force, CancellationToken cancellationToken);
    }

    internal sealed class MobileServiceSyncTable<T> : MobileServiceTableQuery<T>, IMobileServiceSyncTable<T>
    {
        private readonly MobileServiceSyncContext _context;

        internal MobileServiceSyncTable(MobileServiceClient client, MobileServiceSyncContext context)
            : base(() => context.Read<T>(typeof(T).Name), null)
        {
            MobileServiceClient = client;
            _context = context;
        }

        public MobileServiceClient MobileServiceClient { get; }

        public string TableName => typeof(T).Name;

        public async Task InsertAsync(T instance)
        {
            var serializer = _context.GetSerializer(TableName);
            var item = JObject.FromObject(instance, serializer);
            var id = (string)item["id"];
            if (string.IsNullOrEmpty(id))
            {
                id = Guid.NewGuid().ToString();
                item["id"] = id;
                var contract = serializer.ContractResolver.ResolveContract(typeof(T)) as JsonObjectContract;
                contract?.Properties.GetClosestMatchProperty("id")?.ValueProvider.SetValue(instance, id);
            }
            _context.Insert(TableName, id, item);
        }

        public async Task UpdateAsync(T instance)
        {
            var item = JObject.FromObject(instance, _context.GetSerializer(TableName));
            _context.Update(TableName, IdOf(item), item);
        }

        public async Task DeleteAsync(T instance)
        {
            var item = JObject.FromObject(instance, _context.GetSerializer(TableName));
            _context.Delete(TableName, IdOf(item));
        }

        public async Task<T> LookupAsync(string id)
        {
            var row = _context.Lookup(TableName, id);
            return row == null ? default : row.ToObject<T>(_context.GetSerializer(TableName));
        }

        public Task PullAsync<U>(string queryId, IMobileServiceTableQuery<U> query, bool pushOtherTables, CancellationToken cancellationToken = default, PullOptions pullOptions = null)
        {
            return _context.PullAsync(TableName, queryId, AsQuery(query), pushOtherTables, cancellationToken, pullOptions);
        }

        public Task PurgeAsync<U>(string queryId, IMobileServiceTableQuery<U> query, bool force, CancellationToken cancellationToken)
        {
            return _context.PurgeAsync(TableName, queryId, AsQuery(query), force, cancellationToken);
        }

        private static MobileServiceTableQuery<U> AsQuery<U>(IMobileServiceTableQuery<U> query)
        {
            return query as MobileServiceTableQuery<U> ?? throw new ArgumentException("The query does not come from a sync table.", nameof(query));
        }

        private static string IdOf(JObject item)
        {
            var id = (string)item["id"];
            if (string.IsNullOrEmpty(id))
                throw new ArgumentException("The item has no id.");
            return id;
        }
    }
}
