using System.Threading.Tasks;

using Android.Util;

using TalveNex.TimeManagerApp.Shared.Interfaces;

namespace TalveNex.TimeManagerApp.Droid.PlatformSpecific
{
    /// <summary>
    /// Starts and stops the app's geofencing; no geofences are defined, so only the device log shows it.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    public class GeofenceHelper : IGeofenceHelper
    {
        const string TAG = "Geofence";

        public GeofenceHelper() { }

        public Task StartService()
        {
            Log.Info(TAG, "Geofencing started");
            return Task.CompletedTask;
        }

        public Task StopService()
        {
            Log.Info(TAG, "Geofencing stopped");
            return Task.CompletedTask;
        }
    }
}
