// Plain stand-in for Plugin.Geolocator: the device's GPS. Positions come from the device console (`gps <lat> <lon>`).
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        static readonly DeviceGeolocator Device = new DeviceGeolocator();

        public static bool IsSupported => true;

        public static IGeolocator Current => Device;

        /// <summary>
        /// The GPS receives a fix at this place (stand-in hook for the device console).
        /// </summary>
        public static void SetDevicePosition(double latitude, double longitude)
        {
            if (double.IsNaN(latitude) || latitude < -90 || latitude > 90)
                throw new ArgumentOutOfRangeException(nameof(latitude));
            if (double.IsNaN(longitude) || longitude < -180 || longitude > 180)
                throw new ArgumentOutOfRangeException(nameof(longitude));

            // Console fixes carry a fixed 5-metre accuracy and no altitude, heading or speed,
            // unlike the measured values of a real receiver.
            Device.Receive(new Position { Latitude = latitude, Longitude = longitude, Accuracy = 5, Timestamp = DateTimeOffset.Now });
        }
    }

    /// <summary>
    /// The device's GPS: keeps the latest fix, hands it to waiting requests and, while listening,
    /// raises <see cref="PositionChanged"/> for each new one (on the thread that delivered it).
    /// </summary>
    internal sealed class DeviceGeolocator : IGeolocator
    {
        readonly object _gate = new object();
        Position _latest;
        TaskCompletionSource<Position> _next = new TaskCompletionSource<Position>(TaskCreationOptions.RunContinuationsAsynchronously);
        bool _listening;

        public double DesiredAccuracy { get; set; } = 100;

        public bool IsListening
        {
            get
            {
                lock (_gate)
                    return _listening;
            }
        }

        /// <summary>
        /// Fixed values here; the real plugin asks the device whether heading and location services
        /// are present and on.
        /// </summary>
        public bool SupportsHeading => false;

        public bool IsGeolocationAvailable => true;

        public bool IsGeolocationEnabled => true;

        public event EventHandler<PositionEventArgs> PositionChanged;

        /// <summary>
        /// Never raised in this stub, unlike the real plugin's error reports while listening.
        /// </summary>
        public event EventHandler<PositionErrorEventArgs> PositionError;

        public void Receive(Position position)
        {
            TaskCompletionSource<Position> waiting;
            bool listening;
            lock (_gate)
            {
                _latest = position;
                waiting = _next;
                _next = new TaskCompletionSource<Position>(TaskCreationOptions.RunContinuationsAsynchronously);
                listening = _listening;
            }

            waiting.SetResult(position);
            if (listening)
                PositionChanged?.Invoke(this, new PositionEventArgs(position));
        }

        /// <summary>
        /// The latest fix; without one, the next fix, or <see cref="GeolocationError.PositionUnavailable"/>
        /// when none comes within <paramref name="timeout"/>.
        /// </summary>
        public async Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
        {
            Task<Position> next;
            lock (_gate)
            {
                // Any stored fix is returned at once, where the real plugin asks the device for a
                // fresh one; includeHeading is ignored.
                if (_latest != null)
                    return _latest;
                next = _next.Task;
            }

            var cancel = token ?? CancellationToken.None;
            using (var stop = CancellationTokenSource.CreateLinkedTokenSource(cancel))
            {
                var first = await Task.WhenAny(next, Task.Delay(timeout ?? Timeout.InfiniteTimeSpan, stop.Token)).ConfigureAwait(false);
                stop.Cancel();
                if (first == next)
                    return await next.ConfigureAwait(false);
            }

            cancel.ThrowIfCancellationRequested();
            throw new GeolocationException(GeolocationError.PositionUnavailable);
        }

        public Task<Position> GetLastKnownLocationAsync()
        {
            lock (_gate)
                return Task.FromResult(_latest);
        }

        public Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null)
        {
            if (minimumTime < TimeSpan.Zero)
                throw new ArgumentOutOfRangeException(nameof(minimumTime));
            if (minimumDistance < 0)
                throw new ArgumentOutOfRangeException(nameof(minimumDistance));

            // The time, distance, heading and settings arguments are ignored, so every console fix
            // is raised, where the real plugin passes them to the platform.
            lock (_gate)
                _listening = true;
            return Task.FromResult(true);
        }

        public Task<bool> StopListeningAsync()
        {
            lock (_gate)
                _listening = false;
            return Task.FromResult(true);
        }
    }

    public static class GeolocatorUtils
    {
        public enum DistanceUnits
        {
            Kilometers,
            Miles
        }

        /// <summary>
        /// Great-circle (haversine) distance between two points, on a sphere of the earth's mean radius.
        /// </summary>
        public static double CalculateDistance(double latitudeStart, double longitudeStart, double latitudeEnd, double longitudeEnd, DistanceUnits units = DistanceUnits.Miles)
        {
            const double earthRadiusKm = 6371.0088;
            double Radians(double degrees) => degrees * Math.PI / 180;

            var dLat = Radians(latitudeEnd - latitudeStart);
            var dLon = Radians(longitudeEnd - longitudeStart);
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                    Math.Cos(Radians(latitudeStart)) * Math.Cos(Radians(latitudeEnd)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            var km = 2 * earthRadiusKm * Math.Asin(Math.Min(1, Math.Sqrt(a)));
            return units == DistanceUnits.Kilometers ? km : km / 1.609344;
        }
    }
}
