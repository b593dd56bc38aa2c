/*
 * A sync handler that stores a debug-logging flag given at construction and otherwise keeps the
 * base handler's behaviour; its overrides pass straight to the base implementation.
 */
using System.Threading.Tasks;

using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure.MobileServices.Sync;

using Newtonsoft.Json.Linq;

namespace TalveNex.TimeManagerApp.Shared.Helpers
{
    internal sealed class MobileSyncHandler : MobileServiceSyncHandler
    {
        private const string LogCategory = "MobileServiceSyncHandler";

        #region Constuctor

        public MobileSyncHandler(bool enableDebug)
        {
            EnableDebugLogging = enableDebug;
        }
        #endregion

        #region Publi Properties

        public bool EnableDebugLogging { get; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returning the base task unchanged keeps the default execution of each pushed table
        /// operation.
        /// </summary>
        public override Task<JObject> ExecuteTableOperationAsync(IMobileServiceTableOperation operation)
        {
            return base.ExecuteTableOperationAsync(operation);
        }

        public override Task OnPushCompleteAsync(MobileServicePushCompletionResult result)
        {
            return base.OnPushCompleteAsync(result);
        }
        #endregion
    }
}
