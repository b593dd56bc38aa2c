// Plain stand-in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity: no views are inflated; the activity
// makes the app current and turns the activity's start and stop into the app's start, sleep and resume.
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The activity that hosts a Xamarin.Forms app.
    /// </summary>
    public class FormsAppCompatActivity : Activity
    {
        private Application _application;
        private bool _started;

        /// <summary>
        /// Makes <paramref name="application"/> the current app; its start follows the activity's start.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            _application = application ?? throw new System.ArgumentNullException(nameof(application));
            Application.Current = application;
        }

        /// <summary>
        /// The first start starts the app, later ones resume it.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            if (_application == null)
                return;

            if (_started)
            {
                _application.SendResume();
            }
            else
            {
                _started = true;
                _application.SendStart();
            }
        }

        /// <summary>
        /// A stopped activity puts the app to sleep.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            _application?.SendSleep();
        }
    }
}
