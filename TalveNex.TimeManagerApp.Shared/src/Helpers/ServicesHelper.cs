/*
 * Forwards an app life-cycle event to the location service when that service supports life-cycle
 * handling, choosing the event from the name of the calling method.
 */
using System;
using System.Runtime.CompilerServices;

using TalveNex.Toolkit.XamarinForms.Interfaces;
using TalveNex.TimeManagerApp.Shared.Interfaces;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.Helpers
{
    internal static class ServicesHelper
    {
        /// <summary>
        /// Must be called from a method named OnStart, OnResume or OnSleep, with callingMethod left
        /// for the compiler to fill; a call inside the app's OnSleep, for example, invokes
        /// service.OnSleep(). Any other caller name throws InvalidOperationException, which the
        /// catch below tracks instead of letting it escape.
        /// </summary>
        public static void HandleLifeCycleEvent([CallerMemberName] string callingMethod = null)
        {
            // Retrieve the service
            try
            {
                // We need to retrieve the service through its intended interface class
                var service = DependencyService.Get<ILocationService>() as ILifeCycleEnabled;

                // A location service that does not implement ILifeCycleEnabled gives null from the
                // cast, so the event is ignored without error.
                if (service != null)
                {
                    // Life cycle events should pass that we're handling it
                    switch (callingMethod)
                    {
                        case nameof(ILifeCycleEnabled.OnStart):
                            service.OnStart();
                            break;

                        case nameof(ILifeCycleEnabled.OnResume):
                            service.OnResume();
                            break;

                        case nameof(ILifeCycleEnabled.OnSleep):
                            service.OnSleep();
                            break;

                        default:
                            throw new InvalidOperationException("ILocationService does not support life cycle event: " + callingMethod);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the service's own handlers are caught and tracked here as well,
                // so a failing life-cycle handler never reaches the caller.
                Crashes.TrackError(ex, AppCenterHelper.InitPropertiesWithErrorMessage("Error handling " + callingMethod + " life cycle events"));
            }
        }
    }
}
