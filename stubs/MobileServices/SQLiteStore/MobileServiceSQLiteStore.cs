// Replacement for Microsoft.Azure.Mobile.Client.SQLiteStore (not served here): the offline sync store
// over SQLite (Microsoft.Data.Sqlite), one table per item type plus the sync system tables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.WindowsAzure.MobileServices.Sync;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Microsoft.WindowsAzure.MobileServices.SQLiteStore
{
    /// <summary>
    /// An SQLite error of the local store.
    /// </summary>
    public class SQLiteException : Exception
    {
        public SQLiteException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// A local table: its name and the JSON type of each column.
    /// </summary>
    public sealed class TableDefinition : Dictionary<string, JTokenType>
    {
        internal TableDefinition(string name, JsonSerializerSettings settings)
        {
            Name = name;
            SerializerSettings = settings;
        }

        public string Name { get; }

        internal JsonSerializerSettings SerializerSettings { get; }
    }

    /// <summary>
    /// Offline sync store in an SQLite file. Tables are defined before the sync context initializes the store.
    /// </summary>
    public class MobileServiceSQLiteStore : IDisposable
    {
        private readonly string _fileName;
        private readonly Dictionary<string, TableDefinition> _tables = new Dictionary<string, TableDefinition>();
        private SqliteConnection _connection;

        public MobileServiceSQLiteStore(string fileName)
        {
            _fileName = fileName ?? throw new ArgumentNullException(nameof(fileName));

            var operations = new TableDefinition(MobileServiceLocalSystemTables.Operations, null)
            {
                ["sequence"] = JTokenType.Integer, ["tableName"] = JTokenType.String, ["itemId"] = JTokenType.String,
                ["kind"] = JTokenType.Integer, ["item"] = JTokenType.String, ["version"] = JTokenType.Integer
            };
            var config = new TableDefinition(MobileServiceLocalSystemTables.Config, null) { ["id"] = JTokenType.String, ["value"] = JTokenType.String };
            _tables.Add(operations.Name, operations);
            // Only the operations and config system tables are set up here, whereas the library's
            // SQLite store also keeps push errors in a third system table.
            _tables.Add(config.Name, config);
        }

        /// <summary>
        /// Guards every use of the connection; the sync context holds it across a read and the write that follows.
        /// </summary>
        internal object SyncRoot { get; } = new object();

        /// <summary>
        /// Defines a table named after <typeparamref name="T"/> with a column per JSON property of it under <paramref name="settings"/>.
        /// </summary>
        public void DefineTable<T>(JsonSerializerSettings settings)
        {
            settings = settings ?? new MobileServiceJsonSerializerSettings { CamelCasePropertyNames = true };
            var resolver = settings.ContractResolver ?? new DefaultContractResolver();
            if (!(resolver.ResolveContract(typeof(T)) is JsonObjectContract contract))
                throw new ArgumentException($"{typeof(T).Name} is not an object type.");

            var table = new TableDefinition(typeof(T).Name, settings) { ["id"] = JTokenType.String };
            foreach (var property in contract.Properties.Where(p => !p.Ignored && p.Readable))
                table[property.PropertyName] = ColumnType(property.PropertyType);
            // A table can be defined or redefined at any time here, and it reaches the file only
            // on the next Initialize. The library's store throws an InvalidOperationException when
            // a table is defined after the store is initialized.
            lock (SyncRoot)
                _tables[table.Name] = table;
        }

        public void Dispose()
        {
            lock (SyncRoot)
            {
                _connection?.Dispose();
                _connection = null;
            }
        }

        /// <summary>
        /// Runs a query on a table given by name and returns its rows.
        /// </summary>
        protected virtual IList<JObject> ExecuteQueryInternal(string tableName, string sql, IDictionary<string, object> parameters)
        {
            if (!_tables.TryGetValue(tableName, out var table))
                throw new InvalidOperationException($"Table '{tableName}' is not defined.");
            return Query(table, sql, parameters);
        }

        /// <summary>
        /// Runs a query on <paramref name="table"/> and returns its rows, typed by the table's columns.
        /// </summary>
        protected virtual IList<JObject> ExecuteQueryInternal(TableDefinition table, string sql, IDictionary<string, object> parameters)
        {
            return Query(table, sql, parameters);
        }

        /// <summary>
        /// Runs a statement that returns no rows.
        /// </summary>
        protected virtual void ExecuteNonQueryInternal(string sql, IDictionary<string, object> parameters)
        {
            using (var command = CreateCommand(sql, parameters))
                Run(() => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Opens the file and creates (or widens) the system tables and every defined table.
        /// </summary>
        internal void Initialize()
        {
            lock (SyncRoot)
            {
                if (_connection == null)
                {
                    var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = _fileName, Pooling = false }.ToString());
                    Run(() => connection.Open());
                    _connection = connection;
                }

                ExecuteNonQueryInternal($"CREATE TABLE IF NOT EXISTS [{MobileServiceLocalSystemTables.Operations}] (sequence INTEGER PRIMARY KEY AUTOINCREMENT, tableName TEXT NOT NULL, itemId TEXT NOT NULL, kind INTEGER NOT NULL, item TEXT, version INTEGER NOT NULL)", null);
                ExecuteNonQueryInternal($"CREATE TABLE IF NOT EXISTS [{MobileServiceLocalSystemTables.Config}] (id TEXT PRIMARY KEY, value TEXT)", null);
                foreach (var table in _tables.Values.Where(t => !MobileServiceLocalSystemTables.All.Contains(t.Name)))
                {
                    ExecuteNonQueryInternal($"CREATE TABLE IF NOT EXISTS [{table.Name}] (id TEXT PRIMARY KEY)", null);
                    var columns = ExecuteQueryInternal(new TableDefinition("pragma_table_info", null), "SELECT name FROM pragma_table_info(@table)",
                        new Dictionary<string, object> { ["@table"] = table.Name });
                    var existing = new HashSet<string>(columns.Select(row => (string)row["name"]), StringComparer.OrdinalIgnoreCase);
                    foreach (var column in table.Where(c => !existing.Contains(c.Key)))
                        ExecuteNonQueryInternal($"ALTER TABLE [{table.Name}] ADD COLUMN [{column.Key}] {SqlType(column.Value)}", null);
                }
            }
        }

        internal TableDefinition GetTable(string tableName)
        {
            lock (SyncRoot)
            {
                if (!_tables.TryGetValue(tableName, out var table) || MobileServiceLocalSystemTables.All.Contains(tableName))
                    throw new InvalidOperationException($"Table '{tableName}' is not defined.");
                return table;
            }
        }

        internal IList<JObject> ReadAll(string tableName)
        {
            lock (SyncRoot)
                return ExecuteQueryInternal(GetTable(tableName), $"SELECT * FROM [{tableName}]", null);
        }

        internal JObject Lookup(string tableName, string id)
        {
            lock (SyncRoot)
                return ExecuteQueryInternal(GetTable(tableName), $"SELECT * FROM [{tableName}] WHERE id = @id", new Dictionary<string, object> { ["@id"] = id }).FirstOrDefault();
        }

        /// <summary>
        /// Inserts or replaces a row; properties that are no column of the table are left out.
        /// </summary>
        internal void Upsert(string tableName, JObject item)
        {
            lock (SyncRoot)
            {
                var table = GetTable(tableName);
                // Properties with no matching column are dropped silently here, including on local
                // inserts and updates. The library's store rejects such a property with an error
                // saying the column is not defined on the local table, and ignores it only for
                // pulled rows.
                var columns = item.Properties().Where(p => table.ContainsKey(p.Name)).ToList();
                var parameters = new Dictionary<string, object>();
                for (var i = 0; i < columns.Count; i++)
                    parameters["@p" + i] = ToSqlValue(columns[i].Value);
                ExecuteNonQueryInternal($"INSERT OR REPLACE INTO [{tableName}] ({string.Join(", ", columns.Select(c => "[" + c.Name + "]"))}) " +
                    $"VALUES ({string.Join(", ", parameters.Keys)})", parameters);
            }
        }

        internal void Delete(string tableName, string id)
        {
            lock (SyncRoot)
            {
                GetTable(tableName);
                ExecuteNonQueryInternal($"DELETE FROM [{tableName}] WHERE id = @id", new Dictionary<string, object> { ["@id"] = id });
            }
        }

        internal IList<JObject> QuerySystem(string tableName, string sql, IDictionary<string, object> parameters)
        {
            lock (SyncRoot)
                return ExecuteQueryInternal(tableName, sql, parameters);
        }

        internal void ExecuteSystem(string sql, IDictionary<string, object> parameters)
        {
            lock (SyncRoot)
                ExecuteNonQueryInternal(sql, parameters);
        }

        private IList<JObject> Query(TableDefinition table, string sql, IDictionary<string, object> parameters)
        {
            var rows = new List<JObject>();
            using (var command = CreateCommand(sql, parameters))
            {
                Run(() =>
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var row = new JObject();
                            for (var i = 0; i < reader.FieldCount; i++)
                            {
                                var name = reader.GetName(i);
                                row[name] = FromSqlValue(reader.IsDBNull(i) ? null : reader.GetValue(i), table.TryGetValue(name, out var type) ? type : JTokenType.None);
                            }
                            rows.Add(row);
                        }
                    }
                });
            }
            return rows;
        }

        private SqliteCommand CreateCommand(string sql, IDictionary<string, object> parameters)
        {
            if (_connection == null)
                throw new InvalidOperationException("The store is not initialized.");
            var command = _connection.CreateCommand();
            command.CommandText = sql;
            foreach (var parameter in parameters ?? new Dictionary<string, object>())
                command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
            return command;
        }

        private static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (SqliteException ex)
            {
                throw new SQLiteException(ex.Message, ex);
            }
        }

        private static JTokenType ColumnType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(bool))
                return JTokenType.Boolean;
            if (type == typeof(DateTime) || type == typeof(DateTimeOffset))
                return JTokenType.Date;
            if (type.IsEnum || type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte)
                || type == typeof(uint) || type == typeof(ulong) || type == typeof(ushort) || type == typeof(sbyte))
                return JTokenType.Integer;
            if (type == typeof(double) || type == typeof(float) || type == typeof(decimal))
                return JTokenType.Float;
            if (type == typeof(string) || type == typeof(Guid) || type == typeof(TimeSpan) || type == typeof(Uri) || type == typeof(char))
                return JTokenType.String;
            return typeof(IEnumerable).IsAssignableFrom(type) ? JTokenType.Array : JTokenType.Object;
        }

        private static string SqlType(JTokenType type)
        {
            switch (type)
            {
                case JTokenType.Boolean:
                case JTokenType.Integer:
                    return "INTEGER";
                case JTokenType.Float:
                    return "REAL";
                default:
                    return "TEXT";
            }
        }

        private static object ToSqlValue(JToken token)
        {
            if (!(token is JValue value) || value.Value == null)
                return token == null || token.Type == JTokenType.Null || token.Type == JTokenType.Undefined ? null : token.ToString(Formatting.None);
            switch (value.Value)
            {
                case bool b:
                    return b ? 1L : 0L;
                case DateTimeOffset dto:
                    return dto.ToString("o", CultureInfo.InvariantCulture);
                case DateTime dt:
                    return dt.ToString("o", CultureInfo.InvariantCulture);
                case byte[] bytes:
                    return Convert.ToBase64String(bytes);
                case long _:
                case int _:
                case double _:
                case string _:
                    return value.Value;
                case float f:
                    return (double)f;
                case decimal d:
                    return (double)d;
                default:
                    return Convert.ToString(value.Value, CultureInfo.InvariantCulture);
            }
        }

        private static JToken FromSqlValue(object value, JTokenType type)
        {
            if (value == null)
                return JValue.CreateNull();
            if (type == JTokenType.Boolean && value is long l)
                return new JValue(l != 0);
            if ((type == JTokenType.Object || type == JTokenType.Array) && value is string json)
                return JToken.Parse(json);
            if (value is byte[] bytes)
                return new JValue(Convert.ToBase64String(bytes));
            return new JValue(value);
        }
    }
}
