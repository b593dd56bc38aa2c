using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using TalveNex.Toolkit.XamarinForms.Interfaces;
using TalveNex.TimeManagerApp.Library.Models;

namespace TalveNex.TimeManagerApp.Shared.Interfaces
{
    /// <summary>
    /// Interface to implement the methods for location service
    /// </summary>
    public interface ILocationService : ILifeCycleEnabled
    {
        /// <summary>
        /// Gets last location from the service
        /// </summary>
        PositionModel LastPositionService { get; }
        /// <summary>
        /// Gets last location fromt he settings
        /// </summary>
        PositionModel LastPositionSettings { get; }
        /// <summary>
        /// Checks is trip measure is active or not.
        /// </summary>
        bool? IsMeasuringTrip { get; }
        /// <summary>
        /// Get the trip start date time
        /// </summary>
        DateTimeOffset TripStart { get; }
        /// <summary>
        /// Gets the distance between two locations in miles.
        /// </summary>
        double DistanceTraveled { get; }
        /// <summary>
        /// Gets the current role of the trip. e.g. "Driving" and "Driving Break"
        /// </summary>
        string CurrentRole { get; }

        /// <summary>
        /// Current position readings, if any. If no current position 
        /// immediate available and 'requestWhenUnavailabe' is true, retry 
        /// after designated period of time.
        /// </summary>
        /// <param name="requestWhenUnavailable">Retry after period of time specified in 'TimeSpan'</param>
        /// <returns>Current position readings, if any.</returns>
        Task<PositionModel> GetLatestPosition(
            bool requestWhenUnavailable);

        /// <summary>
        /// Requests position readings from GPS. Throws 'RequestTimedOutException'
        /// if timeout is expired and no readings are available. This method is 
        /// similar to GetLatestPosition, but will never use a cached reading older
        /// than 30 seconds. 
        /// </summary>
        /// <returns>Current position readings.</returns>
        /// <param name="timeOut">Time out value in seconds.</param>
        Task<PositionModel> RequestPosition(int timeOut = 30);

        /// <summary>
        /// Start position monitoring in GPS on continuous basis and update the role on database.
        /// </summary>
        /// <param name="tripRole">Current role of the user.</param>
        Task<PositionModel> StartMonitor(string tripRole);
        /// <summary>
        /// Stop position monitoring.
        /// </summary>
        Task<PositionModel> StopMonitor(bool deferPush = false);

        /// <summary>
        /// Waits for first location update while the page is created for measuring trip.
        /// </summary>
        Task<PositionModel> WaitForFirstPosition(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the distance between two locations in miles.
        /// </summary>
        Task<double> GetDistanceTraveled();

        /// <summary>
        /// Resets the trip properties.
        /// </summary>
        void ResetTrip();
        /// <summary>
        /// Saves the position when the mobile is not connected to internet.
        /// </summary>
        Task UploadSavedTrips();

        /// <summary>
        /// Ensures that application has all the permissions required for the location services.
        /// </summary>
        /// <param name="callingMethod">Calling method for logging purpose.</param>
        Task<bool> EnsurePermissions([CallerMemberName] string callingMethod = null);
    }
}
