/*
 * Registers the device's Firebase token with the App's push client, passing along a template that
 * carries the last tags given. Registering stores the tags and token first, because GetTemplates
 * reads the tags and the result returns the token. When a different token arrives, it is stored
 * and the App is asked to make sure push registration is in place.
 */
using System.Linq;
using System.Threading.Tasks;

using Firebase.Iid;

using Newtonsoft.Json.Linq;

using TalveNex.TimeManagerApp.Shared;
using TalveNex.TimeManagerApp.Shared.Interfaces;

using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Droid.PlatformSpecific
{
    /// <summary>
    /// Registers the phone's push token with the backend's notification hub through the App's client.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    public class NotificationService : INotificationService
    {
        /// <summary>
        /// These are set by RegisterAsync and read by GetTemplates. When they are null, the
        /// template gets no tags key.
        /// </summary>
        private string[] _tags;

        public NotificationService() { }

        public string PushToken { get; private set; }

        public async Task<string> RegisterAsync(string[] tags = null)
        {
            _tags = tags;
            // The token is read once per registration, from the FirebaseInstanceId singleton.
            PushToken = FirebaseInstanceId.Instance.Token;
            await ((App)Application.Current).MobileClient.GetPush().RegisterAsync(PushToken, GetTemplates()).ConfigureAwait(false);
            return PushToken;
        }

        public async Task UnRegisterAsync()
        {
            await ((App)Application.Current).MobileClient.GetPush().UnregisterAsync().ConfigureAwait(false);
            // The token is cleared only after the unregister call completes without throwing.
            PushToken = null;
        }

        /// <summary>
        /// One template: the message is delivered in the data payload.
        /// </summary>
        public JObject GetTemplates()
        {
            // body is one JSON string with escaped quotes, not a nested JObject.
            var template = new JObject
            {
                ["body"] = "{\"data\":{\"message\":\"$(messageParam)\"}}"
            };
            if (_tags != null)
                template["tags"] = new JArray(_tags.Cast<object>().ToArray());

            // The template is wrapped under the name genericMessage.
            return new JObject { ["genericMessage"] = template };
        }

        public void OnTokenRefreshed(string token)
        {
            // An unchanged token returns early, so no new registration is triggered.
            if (token == PushToken)
                return;

            PushToken = token;
            ((App)Application.Current).EnsurePushRegistration();
        }
    }
}
