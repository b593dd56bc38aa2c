// Plain stand-in for the device's identifiers: android.provider.Settings.Secure.ANDROID_ID and the push
// (Firebase Cloud Messaging) token the device gets for this app. Both are made once per installation and
// kept in the app's data folder.
using System;
using System.IO;

namespace Android.Content
{
    /// <summary>
    /// Stand-in for android.content.ContentResolver; only the secure settings read through it.
    /// </summary>
    public partial class ContentResolver : Java.Lang.Object
    {
    }

    public abstract partial class Context
    {
        public ContentResolver ContentResolver { get; } = new ContentResolver();
    }
}

namespace Android.Provider
{
    public static partial class Settings
    {
        /// <summary>
        /// Stand-in for android.provider.Settings.Secure.
        /// </summary>
        public static partial class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>
            /// The value of a secure setting; only ANDROID_ID is known, a 64-bit hex number per installation.
            /// </summary>
            public static string GetString(Android.Content.ContentResolver resolver, string name)
            {
                return name == AndroidId ? DeviceFile.Read("android_id", () => Guid.NewGuid().ToString("N").Substring(0, 16)) : null;
            }
        }
    }

    /// <summary>
    /// A value made once and then kept in a file of the app's data folder.
    /// </summary>
    internal static class DeviceFile
    {
        internal static string Read(string name, Func<string> create)
        {
            var path = Path.Combine(Android.App.Application.DataDirectory, name);
            if (File.Exists(path))
                return File.ReadAllText(path).Trim();
            var value = create();
            Directory.CreateDirectory(Android.App.Application.DataDirectory);
            File.WriteAllText(path, value);
            return value;
        }
    }
}

namespace Firebase.Iid
{
    /// <summary>
    /// Stand-in for the Firebase instance id: the push token of this app on this device.
    /// </summary>
    public sealed class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        public string Token => Android.Provider.DeviceFile.Read("fcm-token", () => Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=').Replace('+', '-').Replace('/', '_'));
    }
}
