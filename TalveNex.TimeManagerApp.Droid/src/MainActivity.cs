/*
 * Launcher activity that sets up Xamarin.Forms, Xamarin.Essentials and the shared library, then
 * passes itself to App as RootViewController. It registers the Android implementation of each
 * shared service interface with DependencyService, starts the step sensor service when the device
 * supports it, and loads the shared App last. The order matters: App's constructor depends on both
 * the registrations and the Forms initialization.
 */
using Android.App;
using Android.OS;

using TalveNex.TimeManagerApp.Droid.PlatformSpecific;
using TalveNex.TimeManagerApp.Library;
using TalveNex.TimeManagerApp.Shared;
using TalveNex.TimeManagerApp.Shared.Interfaces;
using TalveNex.TimeManagerApp.Shared.Services;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace TalveNex.TimeManagerApp.Droid
{
    /// <summary>
    /// The launcher activity: starts Forms and the platform services, then loads the shared app.
    /// </summary>
    [Activity(Label = "Selvazo werkt", Icon = "@drawable/icon72", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// This is set again on every OnCreate, so a recreated activity gets a new StepsService.
        /// </summary>
        private StepsService _stepsService;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Android requires the base OnCreate to run before the activity's own setup.
            base.OnCreate(savedInstanceState);

            // Forms.Init must come before DependencyService or App are used.
            Forms.Init(this, savedInstanceState);
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            TimeManagerLibrary.Init();
            App.RootViewController = this;

            // The platform services must be registered before the App is created, as its constructor uses them.
            DependencyService.Register<IDeviceAppIdService, DeviceAppIdService>();
            DependencyService.Register<ILocationService, LocationService>();
            DependencyService.Register<ILocalNotificationService, LocalNotificationService>();
            DependencyService.Register<INotificationService, NotificationService>();
            DependencyService.Register<IAppServiceAuthenticator, AppServiceAuthenticator>();
            DependencyService.Register<ILocaleService, LocaleService>();
            DependencyService.Register<IGeofenceHelper, GeofenceHelper>();
            DependencyService.Register<IDoorService, DoorService>();

            _stepsService = new StepsService();
            // On a device where IsAvailable returns false, InitSensorService is skipped and the
            // service object is simply left idle.
            if (_stepsService.IsAvailable())
                _stepsService.InitSensorService();

            // LoadApplication comes last, after every registration it depends on is in place.
            LoadApplication(new App());
        }
    }
}
