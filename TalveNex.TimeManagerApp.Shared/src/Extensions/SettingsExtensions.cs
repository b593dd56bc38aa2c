/*
 * Returns the stored mobile username URL-encoded, for example "a b" becomes "a+b", or null when it
 * is null, empty or whitespace.
 */
using System.Net;
using TalveNex.TimeManagerApp.Shared.Helpers;

namespace TalveNex.TimeManagerApp.Shared.Extensions
{
    internal static class SettingsExtensions
    {
        public static string GetEncodedUsername(this Settings settings)
        {
            string username = settings.MobileUserName;
            if (string.IsNullOrWhiteSpace(username))
            {
                return null;
            }
            return WebUtility.UrlEncode(username);
        }
    }
}
