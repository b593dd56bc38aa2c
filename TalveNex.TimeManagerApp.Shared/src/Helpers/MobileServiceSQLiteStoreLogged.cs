/*
 * Extends the mobile-service SQLite store so that query parameters and result rows can be written
 * to the debug output, with each kind switched on separately in the constructor. By default
 * nothing is logged. Statements on the SDK's own system tables are skipped unless logBuildIn is
 * set. Each override logs around the base call and otherwise does exactly what the base store
 * does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.WindowsAzure.MobileServices.SQLiteStore;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Microsoft.WindowsAzure.MobileServices.Sync;

namespace TalveNex.TimeManagerApp.Shared.Helpers
{
    internal class MobileServiceSQLiteStoreLogged : MobileServiceSQLiteStore
    {
        private const string LoggingCategory = "SQLiteStoreLogger";

        /// <summary>
        /// The three flags are fixed at construction and default to false.
        /// </summary>
        private readonly bool _logResults;
        private readonly bool _logParameters;
        private readonly bool _logBuildIn;

        public MobileServiceSQLiteStoreLogged(string fileName, bool logResults = false, bool logParameters = false, bool logBuildIn = false) :
            base(fileName)
        {
            _logResults = logResults;
            _logParameters = logParameters;
            _logBuildIn = logBuildIn;
        }


        protected override IList<JObject> ExecuteQueryInternal(string tableName, string sql,
            IDictionary<string, object> parameters)
        {
            // This overload knows the table name, so system tables are recognised by exact name.
            if (_logParameters && (_logBuildIn || !MobileServiceLocalSystemTables.All.Contains(tableName)))
                PrintDictionary(parameters);

            var retValue = base.ExecuteQueryInternal(tableName, sql, parameters);

            if (_logResults && retValue != null && (_logBuildIn || !MobileServiceLocalSystemTables.All.Contains(tableName)))
            {
                foreach (var jObject in retValue)
                {
                    System.Diagnostics.Debug.WriteLine(jObject.ToString());
                }
            }

            return retValue;
        }

        protected override IList<JObject> ExecuteQueryInternal(TableDefinition table, string sql,
            IDictionary<string, object> parameters)
        {
            // Only the SQL text is available here, so a statement counts as a system-table query
            // when any system table name appears anywhere in it.
            if (_logParameters && (_logBuildIn || !MobileServiceLocalSystemTables.All.Any(sql.Contains)))
                PrintDictionary(parameters);

            var retValue = base.ExecuteQueryInternal(table, sql, parameters);
            if (_logResults && retValue != null && (_logBuildIn || !MobileServiceLocalSystemTables.All.Any(sql.Contains)))
            {
                foreach (var jObject in retValue)
                {
                    System.Diagnostics.Debug.WriteLine(jObject.ToString());
                }
            }

            return retValue;
        }

        protected override void ExecuteNonQueryInternal(string sql, IDictionary<string, object> parameters)
        {
            // && binds tighter than ||, so with logBuildIn set the parameters of every statement
            // are logged, transaction statements included. Without it, statements that name a
            // system table or contain TRANSACTION are skipped.
            if (_logParameters && (_logBuildIn || !MobileServiceLocalSystemTables.All.Any(sql.Contains) && !sql.Contains("TRANSACTION")))
                PrintDictionary(parameters);

            base.ExecuteNonQueryInternal(sql, parameters);
        }

        /// <summary>
        /// A null parameter set prints nothing, not even the separator lines; null values print as
        /// NULL.
        /// </summary>
        private void PrintDictionary(IDictionary<string, object> dictionary)
        {
            if (dictionary == null)
                return;

            foreach (var p in dictionary)
            {
                System.Diagnostics.Debug.WriteLine($"SQLiteStore [{p.Key}] = {p.Value ?? "NULL"}");
            }

            System.Diagnostics.Debug.WriteLine("---------------------------------------");
            System.Diagnostics.Debug.WriteLine("---------------------------------------");
            System.Diagnostics.Debug.WriteLine("---------------------------------------");
        }
    }
}
