/*
 * Gives the app start and stop hooks for connection monitoring; each only reads
 * Xamarin.Essentials' current network access and keeps no state between calls.
 */
using System.Runtime.CompilerServices;

using TalveNex.TimeManagerApp.Shared.Helpers;

using Xamarin.Essentials;

namespace TalveNex.TimeManagerApp.Shared.Extensions
{
    /// <summary>
    /// Extension methods related to connectivity.
    /// </summary>
    static class ConnectionExtensions
    {
        public static void StartConnectionMonitoring(this App app, [CallerMemberName] string caller = null)
        {
            // The read value is discarded, so nothing is stored or returned.
            _ = Connectivity.NetworkAccess;
        }

        public static void StopConnectionMonitoring(this App app, [CallerMemberName] string caller = null)
        {
            _ = Connectivity.NetworkAccess;
        }
    }
}
