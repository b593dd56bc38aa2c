using System.Threading.Tasks;

namespace TalveNex.TimeManagerApp.Shared.Interfaces
{
    /// <summary>
    /// Interface to start geofencing service
    /// </summary>
    public interface IGeofenceHelper
    {
        /// <summary>
        /// Start's geofencing service of the application.
        /// </summary>
        Task StartService();
        /// <summary>
        /// Stop's geofencing service of the application.
        /// </summary>
        Task StopService();
    }
}
