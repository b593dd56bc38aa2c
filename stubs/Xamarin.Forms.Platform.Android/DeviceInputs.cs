// Plain stand-in for the phone's radios as the console switches them: network access (Xamarin.Essentials stand-in)
// and GPS fixes (Plugin.Geolocator stand-in).
using Plugin.Geolocator;
using Xamarin.Essentials;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The console's <c>network on|off</c> and <c>gps &lt;lat&gt; &lt;lon&gt;</c>.
    /// </summary>
    internal static class DeviceInputs
    {
        public static void SetNetwork(bool on)
        {
            Connectivity.SetNetworkAccess(on ? NetworkAccess.Internet : NetworkAccess.None);
        }

        public static void SetPosition(double latitude, double longitude)
        {
            CrossGeolocator.SetDevicePosition(latitude, longitude);
        }
    }
}
