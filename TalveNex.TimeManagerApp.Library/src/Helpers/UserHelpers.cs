/*
 * Builds an email address from a user principal name by keeping the lowercased part before '@' and
 * adding a fixed domain.
 */
using System;

namespace TalveNex.TimeManagerApp.Library.Helpers
{
    public class UserHelpers
    {
        public static string TransformUpnToEmail(string upn)
        {
            if (upn == null)
                throw new ArgumentNullException(nameof(upn));

            // Without an '@' this is -1, and Substring then throws ArgumentOutOfRangeException.
            int indexAt = upn.IndexOf('@');
            return (upn.Substring(0, indexAt)).ToLowerInvariant() + "@company.example";
        }
    }
}
