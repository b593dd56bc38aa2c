// Plain stand-in for Xamarin.Forms.Forms of the Android platform assembly: Init installs the headless platform
// services (main thread, timers, device info, system styles, alerts) instead of the real renderers.
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    /// <summary>
    /// Starts Xamarin.Forms on the phone.
    /// </summary>
    public static class Forms
    {
        /// <summary>
        /// True once <see cref="Init"/> has run.
        /// </summary>
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// The app's data folder: <c>TIMEMANAGER_DATA_DIR</c>, else <c>~/.local/share/timemanager</c>.
        /// </summary>
        internal static string DataFolder =>
            Environment.GetEnvironmentVariable("TIMEMANAGER_DATA_DIR") is string folder && folder.Length > 0
                ? folder
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "timemanager");

        /// <summary>
        /// Raised when the app asks to quit (<see cref="Application.Quit"/>).
        /// </summary>
        internal static event Action QuitRequested;

        /// <summary>
        /// Sets <see cref="Device.PlatformServices"/> and what <see cref="Application"/> needs, on the
        /// current <see cref="MainLooper"/> (a new one when none runs), and makes <paramref name="activity"/>
        /// Xamarin.Essentials' current activity.
        /// </summary>
        public static void Init(Context activity, Bundle bundle)
        {
            var looper = MainLooper.Current == null || MainLooper.Current.HasQuit ? MainLooper.Start() : MainLooper.Current;
            Device.PlatformServices = new HeadlessPlatformServices(looper);
            Device.Info = new PhoneDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            Dialogs.Attach();
            if (activity is Activity current)
                Xamarin.Essentials.Platform.Init(current, bundle);
            IsInitialized = true;
        }

        internal static void RaiseQuitRequested()
        {
            QuitRequested?.Invoke();
        }
    }
}
