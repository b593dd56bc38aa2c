/*
 * Exposes an Azure mobile client to services; the interface is internal because it has no access
 * modifier.
 */
using Microsoft.WindowsAzure.MobileServices;

namespace TalveNex.TimeManagerApp.Shared.Interfaces
{
    interface IServiceBase
    {
        IMobileServiceClient MobileClient { get; }
    }
}
