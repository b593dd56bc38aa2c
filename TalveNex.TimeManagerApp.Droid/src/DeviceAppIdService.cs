using System;

using Android.Provider;

using TalveNex.TimeManagerApp.Shared.Interfaces;

namespace TalveNex.TimeManagerApp.Droid.PlatformSpecific
{
    /// <summary>
    /// Gives the app's device id: the phone's ANDROID_ID, or a new random id.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    public class DeviceAppIdService : IDeviceAppIdService
    {
        public DeviceAppIdService() { }

        /// <summary>
        /// The phone's ANDROID_ID.
        /// </summary>
        public string Id => Settings.Secure.GetString(Android.App.Application.Context.ContentResolver, Settings.Secure.AndroidId);

        public bool IsDevice => true;

        public string GenerateAppId(bool usingPhoneId, string prefix = null, string suffix = null)
        {
            var id = usingPhoneId ? Id : Guid.NewGuid().ToString("N");
            return $"{prefix}{id}{suffix}";
        }
    }
}
