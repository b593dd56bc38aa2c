using Microsoft.WindowsAzure.MobileServices;
using TalveNex.TimeManagerApp.Shared.Interfaces;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.Services
{
    /// <summary>
    /// Base of the services that call the backend; they all share the App's client.
    /// </summary>
    public abstract class ServiceBase : IServiceBase
    {
        protected ServiceBase() { }

        /// <summary>
        /// The App's client; the cast throws if Application.Current is not App.
        /// </summary>
        public IMobileServiceClient MobileClient => ((App)Application.Current).MobileClient;
    }
}
