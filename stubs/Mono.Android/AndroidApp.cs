// Plain stand-in for the Android app host (Mono.Android): the application context and its package,
// system services, resources, intents, pending intents, build version, logcat, URIs and bitmaps.
using System;
using System.IO;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.App
{
    /// <summary>
    /// Stand-in for android.app.Application; <see cref="Context"/> is the app context.
    /// </summary>
    public partial class Application : Context
    {
        private static Context context;

        /// <summary>
        /// The app context (one per process).
        /// </summary>
        public static Context Context => context ??= new Application();

        /// <summary>
        /// The app's data folder: env var TIMEMANAGER_DATA_DIR, else ~/.local/share/timemanager.
        /// </summary>
        public static string DataDirectory
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("TIMEMANAGER_DATA_DIR");
                return string.IsNullOrEmpty(dir)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "timemanager")
                    : dir;
            }
        }
    }

    /// <summary>
    /// Stand-in for android.app.PendingIntent: an intent to start later (when a notification is tapped).
    /// </summary>
    public sealed partial class PendingIntent : Java.Lang.Object
    {
        private PendingIntent(Intent intent, PendingIntentFlags flags)
        {
            Intent = intent;
            Flags = flags;
        }

        public Intent Intent { get; }

        public PendingIntentFlags Flags { get; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent, flags);
    }

    [Flags]
    public enum PendingIntentFlags
    {
        Immutable = 0x4000000,
        OneShot = 0x40000000,
    }
}

namespace Android.Content
{
    /// <summary>
    /// Stand-in for android.content.Context: the app's package, services and resources.
    /// </summary>
    public abstract partial class Context
    {
        public const string NotificationService = "notification";
        public const string SensorService = "sensor";

        public string PackageName => "com.example.timemanager";

        public PackageManager PackageManager { get; } = new PackageManager();

        public Resources Resources { get; } = new Resources();

        /// <summary>
        /// The system service of that name ("notification", "sensor"), or null.
        /// </summary>
        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case NotificationService:
                    return new Android.App.NotificationManager();
                case SensorService:
                    return new Android.Hardware.SensorManager();
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Stand-in for android.content.Intent: an activity to start, with flags.
    /// </summary>
    public partial class Intent : Java.Lang.Object
    {
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Type Component { get; }

        public ActivityFlags Flags { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x4000000,
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// Stand-in for android.content.res.Resources: resources are addressed by their id.
    /// </summary>
    public partial class Resources : Java.Lang.Object
    {
    }
}

namespace Android.OS
{
    /// <summary>
    /// Stand-in for android.os.Build: the phone runs API level 33.
    /// </summary>
    public static partial class Build
    {
        public static partial class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public enum BuildVersionCodes
    {
        O = 26,
        P = 28,
        Tiramisu = 33,
    }
}

namespace Android.Util
{
    /// <summary>
    /// Stand-in for android.util.Log: logcat lines go to standard error (the screen is standard output).
    /// </summary>
    public static partial class Log
    {
        public static int Info(string tag, string msg) => Write("I", tag, msg);

        public static int Warn(string tag, string msg) => Write("W", tag, msg);

        private static int Write(string priority, string tag, string msg)
        {
            var line = $"{priority}/{tag}: {msg}";
            Console.Error.WriteLine(line);
            return line.Length;
        }
    }
}

namespace Android.Net
{
    /// <summary>
    /// Stand-in for android.net.Uri.
    /// </summary>
    public partial class Uri : Java.Lang.Object
    {
        private readonly string value;

        private Uri(string value)
        {
            this.value = value;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => value;
    }
}

namespace Android.Media
{
    /// <summary>
    /// Stand-in for android.media.RingtoneManager: the default sounds' settings URIs.
    /// </summary>
    public partial class RingtoneManager : Java.Lang.Object
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) =>
            Android.Net.Uri.Parse("content://settings/system/" + (type == RingtoneType.Notification ? "notification_sound" : "ringtone"));
    }

    [Flags]
    public enum RingtoneType
    {
        Ringtone = 1,
        Notification = 2,
    }
}

namespace Android.Graphics
{
    /// <summary>
    /// Stand-in for android.graphics.Bitmap: the drawable resource it was decoded from.
    /// </summary>
    public partial class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int resourceId)
        {
            ResourceId = resourceId;
        }

        public int ResourceId { get; }
    }

    /// <summary>
    /// Stand-in for android.graphics.BitmapFactory.
    /// </summary>
    public partial class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeResource(Resources res, int id) => new Bitmap(id);
    }
}
