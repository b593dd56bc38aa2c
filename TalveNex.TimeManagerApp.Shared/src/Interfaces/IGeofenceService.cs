namespace TalveNex.TimeManagerApp.Shared.Interfaces
{
    /// <summary>
    /// Interface to contain the methods for geofencing service.
    /// </summary>
    public interface IGeofenceService
    {
        /// <summary>
        /// Start's geofencing service
        /// </summary>
        void StartService();
        /// <summary>
        /// Stop's geofencing service
        /// </summary>
        void StopService();
    }
}
