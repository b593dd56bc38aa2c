// Plain stand-in for Xamarin.Essentials Connectivity and DeviceInfo: the device's network state (switchable) and identity.
using System;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown = 0,
        None = 1,
        Internet = 4
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access)
        {
            NetworkAccess = access;
        }

        public NetworkAccess NetworkAccess { get; }
    }

    /// <summary>
    /// The device's network access; on (Internet) at start. The device console switches it with
    /// <see cref="SetNetworkAccess"/>.
    /// </summary>
    public static class Connectivity
    {
        static readonly object Gate = new object();
        static NetworkAccess _access = NetworkAccess.Internet;

        public static NetworkAccess NetworkAccess
        {
            get
            {
                lock (Gate)
                    return _access;
            }
        }

        /// <summary>
        /// Raised on the switching thread when the network access changes.
        /// </summary>
        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        /// <summary>
        /// Switches the device's network access (stand-in hook for the device console).
        /// </summary>
        public static void SetNetworkAccess(NetworkAccess access)
        {
            lock (Gate)
            {
                if (_access == access)
                    return;
                _access = access;
            }

            ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(access));
        }
    }

    /// <summary>
    /// The device's name and platform.
    /// </summary>
    public static class DeviceInfo
    {
        public static string Name => Environment.MachineName;

        public static DevicePlatform Platform => DevicePlatform.Android;
    }

    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        readonly string _name;

        DevicePlatform(string name)
        {
            _name = name;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public bool Equals(DevicePlatform other) => string.Equals(_name, other._name, StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => _name?.GetHashCode() ?? 0;

        public override string ToString() => _name ?? string.Empty;

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }
}
