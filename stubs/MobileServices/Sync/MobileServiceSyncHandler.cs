// Replacement for Microsoft.Azure.Mobile.Client (not served here): the push side of offline sync - the
// handler the app derives from, the queued table operations, push results and push errors.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices.Sync
{
    /// <summary>
    /// The names of the store's own tables.
    /// </summary>
    public static class MobileServiceLocalSystemTables
    {
        internal const string Operations = "__operations";
        internal const string Config = "__config";

        public static IEnumerable<string> All { get; } = new List<string> { Operations, Config }.AsReadOnly();
    }

    public enum MobileServiceTableOperationKind
    {
        Insert = 0,
        Update = 1,
        Delete = 2
    }

    public enum MobileServicePushStatus
    {
        /// <summary>Every queued operation was tried; failed ones are in the errors.</summary>
        Complete = 0,
        /// <summary>The push stopped on an unexpected error.</summary>
        InternalError = 1,
        /// <summary>The push stopped because its token was cancelled.</summary>
        CancelledByToken = 2,
        /// <summary>The push stopped because the backend could not be reached.</summary>
        CancelledByNetworkError = 3,
        /// <summary>The push stopped because the backend refused the user (401).</summary>
        CancelledByAuthenticationError = 4
    }

    /// <summary>
    /// A queued change of one item, as sent to the backend during a push.
    /// </summary>
    public interface IMobileServiceTableOperation
    {
        MobileServiceTableOperationKind Kind { get; }

        string TableName { get; }

        /// <summary>
        /// The item sent (for a delete: the item as it was deleted locally).
        /// </summary>
        JObject Item { get; }

        /// <summary>
        /// Sends the operation to the backend and returns the row it answers.
        /// </summary>
        Task<JObject> ExecuteAsync();
    }

    /// <summary>
    /// Runs each operation of a push and hears the push's result; the app overrides both.
    /// </summary>
    public class MobileServiceSyncHandler
    {
        public virtual Task<JObject> ExecuteTableOperationAsync(IMobileServiceTableOperation operation)
        {
            return operation.ExecuteAsync();
        }

        public virtual Task OnPushCompleteAsync(MobileServicePushCompletionResult result)
        {
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The outcome of a push.
    /// </summary>
    public class MobileServicePushCompletionResult
    {
        internal MobileServicePushCompletionResult(MobileServicePushStatus status, IList<MobileServiceTableOperationError> errors)
        {
            Status = status;
            Errors = new ReadOnlyCollection<MobileServiceTableOperationError>(errors);
        }

        public MobileServicePushStatus Status { get; }

        public ReadOnlyCollection<MobileServiceTableOperationError> Errors { get; }
    }

    /// <summary>
    /// Thrown when a push stopped early or left errors that the handler did not mark handled.
    /// </summary>
    public class MobileServicePushFailedException : InvalidOperationException
    {
        public MobileServicePushFailedException(MobileServicePushCompletionResult pushResult, Exception innerException)
            : base($"Push operation has failed ({pushResult.Status}, {pushResult.Errors.Count} error(s)).", innerException)
        {
            PushResult = pushResult;
        }

        public MobileServicePushCompletionResult PushResult { get; }
    }

    /// <summary>
    /// A failure of the local store during a table operation.
    /// </summary>
    public class MobileServiceLocalStoreException : InvalidOperationException
    {
        public MobileServiceLocalStoreException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// A queued operation that the backend refused. The operation stays queued until the error is resolved
    /// with one of the Cancel methods.
    /// </summary>
    public class MobileServiceTableOperationError
    {
        private readonly MobileServiceSyncContext _context;
        private readonly long _sequence;

        internal MobileServiceTableOperationError(MobileServiceSyncContext context, long sequence, MobileServiceTableOperationKind operationKind,
            string tableName, JObject item, HttpStatusCode? status, string rawResult, JObject result)
        {
            _context = context;
            _sequence = sequence;
            OperationKind = operationKind;
            TableName = tableName;
            Item = item;
            Status = status;
            RawResult = rawResult;
            Result = result;
        }

        public MobileServiceTableOperationKind OperationKind { get; }

        public string TableName { get; }

        /// <summary>
        /// The item that was sent.
        /// </summary>
        public JObject Item { get; }

        /// <summary>
        /// The backend's status, null when there was no response.
        /// </summary>
        public HttpStatusCode? Status { get; }

        /// <summary>
        /// The backend's response body.
        /// </summary>
        public string RawResult { get; }

        /// <summary>
        /// The backend's response body when it is a JSON object (e.g. the server's row on a conflict).
        /// </summary>
        public JObject Result { get; }

        /// <summary>
        /// Set by a handler that dealt with the error, so the push does not fail for it.
        /// </summary>
        public bool Handled { get; set; }

        /// <summary>
        /// Drops the operation and stores <paramref name="item"/> as the local row.
        /// </summary>
        public Task CancelAndUpdateItemAsync(JObject item)
        {
            _context.CancelOperation(_sequence, TableName, item, (string)Item?["id"]);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Drops the operation and the local row.
        /// </summary>
        public Task CancelAndDiscardItemAsync()
        {
            _context.CancelOperation(_sequence, TableName, null, (string)Item?["id"]);
            return Task.CompletedTask;
        }
    }
}
