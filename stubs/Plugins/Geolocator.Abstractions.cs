// Plain stand-in for Plugin.Geolocator.Abstractions: the device GPS's positions, settings and errors.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.Geolocator.Abstractions
{
    public interface IGeolocator
    {
        /// <summary>
        /// Accuracy (metres) the app asks for.
        /// </summary>
        double DesiredAccuracy { get; set; }

        bool IsListening { get; }

        bool SupportsHeading { get; }

        bool IsGeolocationAvailable { get; }

        bool IsGeolocationEnabled { get; }

        event EventHandler<PositionEventArgs> PositionChanged;

        event EventHandler<PositionErrorEventArgs> PositionError;

        Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);

        Task<Position> GetLastKnownLocationAsync();

        Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null);

        Task<bool> StopListeningAsync();
    }

    /// <summary>
    /// A GPS fix.
    /// </summary>
    public class Position
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Altitude { get; set; }

        /// <summary>
        /// Radius (metres) of the fix's uncertainty.
        /// </summary>
        public double Accuracy { get; set; }

        public double AltitudeAccuracy { get; set; }

        public double Heading { get; set; }

        public double Speed { get; set; }

        public DateTimeOffset Timestamp { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position)
        {
            Position = position ?? throw new ArgumentNullException(nameof(position));
        }

        public Position Position { get; }
    }

    public class PositionErrorEventArgs : EventArgs
    {
        public PositionErrorEventArgs(GeolocationError error)
        {
            Error = error;
        }

        public GeolocationError Error { get; }
    }

    public enum GeolocationError
    {
        PositionUnavailable,
        Unauthorized
    }

    public class GeolocationException : Exception
    {
        public GeolocationException(GeolocationError error) : base("A geolocation error occurred: " + error)
        {
            Error = error;
        }

        public GeolocationError Error { get; }
    }

    public enum ActivityType
    {
        AutomotiveNavigation = 1,
        Fitness = 2
    }

    /// <summary>
    /// How the app wants to be told of positions while listening (platform hints).
    /// </summary>
    public class ListenerSettings
    {
        public ActivityType ActivityType { get; set; }

        public bool AllowBackgroundUpdates { get; set; }

        public bool DeferLocationUpdates { get; set; }

        public double? DeferralDistanceMeters { get; set; }

        public bool ListenForSignificantChanges { get; set; }

        public bool PauseLocationUpdatesAutomatically { get; set; }
    }
}
