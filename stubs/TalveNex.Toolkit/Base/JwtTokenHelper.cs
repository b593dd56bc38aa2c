// Replacement for the vendor toolkit's TalveNex.Toolkit.Base.Helpers.JwtTokenHelper (not served by any registry).
using System;
using System.Text;
using Newtonsoft.Json.Linq;

namespace TalveNex.Toolkit.Base.Helpers
{
    /// <summary>
    /// Reads the payload of a JSON web token; signatures are not checked.
    /// </summary>
    public static class JwtTokenHelper
    {
        /// <summary>
        /// The start of Unix time, returned when a token carries no expiry.
        /// </summary>
        public static readonly DateTime EpochTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Returns the JSON payload (the second part) of <paramref name="token"/>, or <c>null</c> when it has none.
        /// </summary>
        public static string DecodeJwtToken(string token)
        {
            var parts = token?.Split('.');
            if (parts == null || parts.Length < 2)
                return null;

            var payload = parts[1].Replace('-', '+').Replace('_', '/');
            payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
            return Encoding.UTF8.GetString(Convert.FromBase64String(payload));
        }

        /// <summary>
        /// Reads the <c>exp</c> claim of a JWT payload as a UTC time; <see cref="EpochTime"/> when absent.
        /// </summary>
        public static DateTime ExtractExpirationDateJwtJson(string jwtJson)
        {
            var exp = JObject.Parse(jwtJson)["exp"];
            return exp == null ? EpochTime : EpochTime.AddSeconds(exp.Value<long>());
        }
    }
}
