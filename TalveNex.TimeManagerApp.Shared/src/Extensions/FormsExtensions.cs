using System;
using System.Runtime.CompilerServices;

using TalveNex.Toolkit.XamarinForms.Interfaces;

using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.Extensions
{
    /// <summary>
    /// Extension methods related to Xamarin Forms.
    /// </summary>
    static class FormsExtensions
    {
        /// <summary>
        /// Calls the specified life cycle event on a Xamarin Forms Dependency service that
        /// implements <see cref="ILifeCycleEnabled"/>.
        /// </summary>
        /// <typeparam name="T">Type of the service that is defined as Dependency service</typeparam>
        /// <param name="app">The dependant app</param>
        /// <param name="callingMethod">The calling method, grabbed by <see cref="CallerMemberNameAttribute"/></param>
        public static void CallServiceLifeCycleEvent<T>(this App app, [CallerMemberName] string callingMethod = null)
            where T : class, ILifeCycleEnabled
        {
            // May return null if T is not registered, which then throws NullReferenceException on
            // the call below.
            var service = DependencyService.Get<T>();
            // Used only to name the service in the error message.
            var serviceName = typeof(T).FullName;
            // Dispatch relies on CallerMemberName, so this must be called directly from OnStart,
            // OnResume or OnSleep.
            switch (callingMethod)
            {
                case "OnStart": service.OnStart(); break;
                case "OnResume": service.OnResume(); break;
                case "OnSleep": service.OnSleep(); break;
                // Any other caller name, including a renamed or wrapping method, throws.
                default: throw new InvalidOperationException(serviceName + " does not support life cycle event: " + callingMethod);
            }
        }
    }
}
